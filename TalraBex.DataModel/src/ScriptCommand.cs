using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Diagnostics;

namespace TalraBex.DataModel {
    using System;
    using TalraBex.Utils.Trace;
    using TalraBex.ConfigLibrary;


    /// <summary>
    /// This class mimics the OLE automation commands in the ole automation class so mock user scripts can be generated easily
    /// These can then be fed back into the app to get some of the user's edits back out.
    /// </summary>
    [Serializable]
    public class ScriptCommand
    {
        private eScriptCommand mCommand;
        private object mData;
        private static string mFilename = "";
        private static Boolean mScriptingEnabled = false;
        [NonSerialized]
        private static ArrayList mCommandList = new ArrayList();

        public static object SyncRoot = new object();

        public ScriptCommand(eScriptCommand xiCommand, object xiData)
        {
            mCommand = xiCommand;
            mData = xiData;
        }


        #region Properties

        public eScriptCommand Command
        {
            get { return mCommand; }
        }


        public object Data
        {
            get { return mData; }
        }

        #endregion Properties

        #region Class properties

        /// <summary>
        /// Adds a script command to the command list
        /// </summary>
        /// <param name="xiScriptCommand">script command to add to list</param>
        public static void AddCommandToList(ScriptCommand xiScriptCommand)
        {
            try
            {
                lock (SyncRoot)
                {
                    if (mScriptingEnabled)
                    {
                        //there is a problem if we record a load file and then changes the script will contain the 
                        //filename of the current loaded file (from the first save during autosave) and not load the
                        //file contents from the script - this would cause the troubleshooter to fail later on.
                        if (xiScriptCommand.Command == eScriptCommand.LoadFile)
                        {
                            using (FileStream vFileStream = new FileStream((string)xiScriptCommand.Data, FileMode.Open, FileAccess.Read))
                            {
                                Int64 vLength = vFileStream.Length;
                                byte[] vBuffer = new byte[vLength];
                                vFileStream.Read(vBuffer, 0, (int)vLength);
                                xiScriptCommand.mData = vBuffer;
                            }
                        }

                        mCommandList.Add(xiScriptCommand);
                    }
                }
            }
            catch (Exception vException)
            {
                try
                {
                    mCommandList.Add(new ScriptCommand(eScriptCommand.ScriptFailure, vException.ToString()));
                }
                catch (Exception)
                {}

                System.Diagnostics.Debug.Assert(false, "Failed to add command to list, command type was : " + xiScriptCommand.mCommand.ToString() + "\r\nException: \r\n" + vException.ToString());
            }
        }


        /// <summary>
        /// Flushes the command list to the file and clears the list
        /// </summary>
        /// <param name="xiFilename">file to flush the command list to</param>
        public static void FlushList(string xiFilename)
        {
            try
            {
                if (mScriptingEnabled && xiFilename != "")
                {
                    FileInfo vSaveFile = new FileInfo(xiFilename);
                    if (vSaveFile.Directory.Exists)
                    {

                        using (FileStream vFileStream = new FileStream(xiFilename, FileMode.Create))
                        {
                            BinaryFormatter vFormatter = new BinaryFormatter();
                            vFormatter.Serialize(vFileStream, mCommandList);
                            vFileStream.Flush();
                            vFileStream.Close();
                        }
                    }
                }
            }
            catch (System.Exception vException)
            {
                System.Diagnostics.Debug.Assert(false, "Exception caught and hidden in ScriptCommand.FlushList : \r\n" + vException.ToString());
            }
        }


        /// <summary>
        /// Reads back a command file, doesn't touch anything in the model.
        /// </summary>
        /// <param name="xiFilename">Filename to load list from</param>
        /// <returns>ArrayList of CommandScripts</returns>
        public static ArrayList ReadList(string xiFilename)
        {
            object vDeSerialisedObject = null;
            using (FileStream vFileStream = new FileStream(xiFilename, FileMode.Open))
            {
                BinaryFormatter vFormatter = new BinaryFormatter();
                vFormatter.Binder = new ScriptBinder();
                vDeSerialisedObject = vFormatter.Deserialize(vFileStream);
                vFileStream.Close();
            }

            return vDeSerialisedObject as ArrayList;
        }

        /// <summary>
        /// Limits the types that may be read back from a command file
        /// </summary>
        private sealed class ScriptBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type vType = Type.GetType(typeName + ", " + assemblyName, false);
                if (vType != null)
                {
                    Type vElement = vType;
                    while (vElement.HasElementType)
                    {
                        vElement = vElement.GetElementType();
                    }
                    if (vElement == typeof(ArrayList) || vElement == typeof(string) || vElement == typeof(decimal) ||
                        vElement == typeof(DateTime) || vElement == typeof(Guid) || vElement == typeof(TalraBex.Common.Pair) ||
                        vElement.FullName == "System.UnitySerializationHolder" || vElement.IsPrimitive || vElement.IsEnum ||
                        vElement.Assembly == typeof(ScriptCommand).Assembly || vElement.Assembly == typeof(eScriptCommand).Assembly)
                    {
                        return vType;
                    }
                }
                throw new SerializationException("Unexpected type in script file: " + typeName);
            }
        }

        /// <summary>
        /// If true will cause each command method in OleAutomation to call AddCommandToList
        /// </summary>
        public static bool ScriptingEnabled
        {
            get { return mScriptingEnabled; }
            set { mScriptingEnabled = value; }
        }


        /// <summary>
        /// The filename to log commands to
        /// </summary>
        public static string Filename
        {
            get { return mFilename; }
            set { mFilename = value; }
        }

        #endregion Class properties
    }
}
