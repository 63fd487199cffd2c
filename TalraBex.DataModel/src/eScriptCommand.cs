/*
 * Script command identifiers covering command execution, undo and redo, object and project
 * creation, and file load and save.
 */
using TalraBex.Common;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel
{
	public enum eScriptCommand
	{
        ExecuteCommand, UndoCommand, RedoCommand, CreateObjectFromType,
        CreateNewProject, CreateDefaultContact, SetupNewFile, AddSAGToAG,
        LoadFile, ScriptFailure, SaveFile
	}
}
