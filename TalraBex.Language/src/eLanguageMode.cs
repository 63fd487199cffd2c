/*
 * Picks how StringCache.GetString answers: Normal resolves resources and tokens, while Translation
 * returns the tag unchanged.
 */
namespace TalraBex.Language
{
	public enum eLanguageMode
	{
		Normal = 0,
		Translation = 1,
	}
}
