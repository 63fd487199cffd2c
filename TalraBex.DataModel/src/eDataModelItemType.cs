/*
 * Bit flags naming data model item kinds, so several kinds can share one value and be tested with
 * bitwise AND.
 */
using System;

namespace TalraBex.DataModel
{
	[Flags]
	public enum eDataModelItemType : int
	{
		Null			= 0x000, 
		ActivityGroup	= 0x001,
		SubActivityGroup= 0x002,
		Meeting			= 0x004,
		Milestone		= 0x008,
		Action			= 0x010,
		Contact			= 0x020,
		Risk			= 0x040,
		Issue			= 0x080,
		Bullet			= 0x100,
		Project			= 0x200,
		Agenda			= 0x400,
		Title			= 0x800,
		ActionPoint		= 0x1000,
		/// <summary>
		/// Union of Milestone, Meeting and Action: 0x008 | 0x004 | 0x010 = 0x01C.
		/// </summary>
		Event = (Milestone | Meeting | Action),
		Text			= 0x2000,
		/// <summary>
		/// 0x6000 is Text (0x2000) plus bit 0x4000, which has no name of its own.
		/// </summary>
		BulletText		= 0x6000
	}
}
