using System;
namespace TalraBex.Common.Email
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.IO;

	using Microsoft.Win32;
	using System.Windows.Forms;
	using Microsoft.Office.Interop.Outlook;
	using _Outlook = Microsoft.Office.Interop.Outlook._Application;

	/// <summary>
	/// Class for handling emails
	/// </summary>
	public class EmailManager
	{

		#region Private Constants

		// Used as flags for logons and sending
		private const int MAPI_LOGON_UI = 0x00000001;
		/// <summary>
		/// Simple MAPI flag bits. SendMail logs on with MAPI_LOGON_UI and, unless forced, sends
		/// with MAPI_SEND_DIALOGUE.
		/// </summary>
		private const int MAPI_PASSWORD_UI = 0x00020000;
		private const int MAPI_NEW_SESSION = 0x00000002;
		private const int MAPI_FORCE_DOWNLOAD = 0x00001000;
		private const int MAPI_SEND_DIALOGUE = 0x00000008;

		// Possible address types
		private const int MAPI_ORIG = 0; 
		/// <summary>
		/// Written into MapiRecipDesc.mRecipClass. 0 marks the originator.
		/// </summary>
		private const int MAPI_TO = 1; 
		private const int MAPI_CC = 2; 
		private const int MAPI_BCC = 3; 

		#endregion

		#region Private Static Data Members

		/// <summary>
		/// Created on first access to Instance.
		/// </summary>
		private static EmailManager mInstance;

		#endregion

		#region MAPI Declarations
		[DllImport("MAPI32.DLL", CharSet=CharSet.Ansi)]
		private static extern int MAPILogon(IntPtr xiHWnd, string xiProfileName, string xiPassword, int xiFlags, int xiReserved, ref IntPtr xiSession);
		[DllImport("MAPI32.DLL")]
		private static extern int MAPILogoff(IntPtr xiSession, IntPtr xiHWnd, int xiFlags, int xiReserved);
		[DllImport("MAPI32.DLL")]
		private static extern int MAPISendMail(IntPtr xiSession, IntPtr xiHWnd, MapiMessage xiMessage, int xiFlags, int xiReserved);
		[DllImport("MAPI32.DLL")]
		private static extern int MAPIResolveName(IntPtr xiSession, IntPtr xiHWnd, string xiName, int xiFlags, int xiReserved, out MapiRecipDesc xiAddressEntry);

		/// <summary>
		/// Field order and types must match the native Simple MAPI MapiMessage. Reordering them
		/// corrupts what MAPI reads. mRecips and mFiles point to contiguous arrays.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
		private class MapiMessage
		{
			public int    mReserved;
			public string mSubject;
			public string mNoteText;
			public string mMessageType;
			public string mDateReceived;
			public string mConversationID;
			public int    mFlags;
			public IntPtr mOriginator;
			public int    mRecipCount;
			public IntPtr mRecips;
			public int    mFileCount;
			public IntPtr mFiles;
		}

		/// <summary>
		/// Layout must match the native MapiFileDesc.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
		private class MapiFileDesc
		{
			public int    mReserved;
			public int    mFlags;
			public int    mPosition;
			public string mPath;
			public string mName;
			public IntPtr mType;
		}

		/// <summary>
		/// Layout must match the native MapiRecipDesc. mRecipClass takes the MAPI_ORIG/TO/CC/BCC
		/// values.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
		private class MapiRecipDesc
		{
			public int mReserved;
			public int mRecipClass;
			public string mName;
			public string mAddress;
			public int mIDSize;
			public IntPtr mEntryID;
		}
		#endregion

		/// <summary>
		/// Private so callers go through Instance.
		/// </summary>
		private EmailManager()
		{
			TalraBex.Utils.Trace.Trace.Write(TalraBex.Utils.Trace.eTraceLevel.TRACE_ENTRY, "Entry: EmailManager.EmailManager");
			TalraBex.Utils.Trace.Trace.Write(TalraBex.Utils.Trace.eTraceLevel.TRACE_ENTRY, "Exit: EmailManager.EmailManager");

		}
		#region Public Static Methods

		/// <summary>
		/// Property returning the Single instance of this class
		/// </summary>
		public static EmailManager Instance
		{
			get
			{
				TalraBex.Utils.Trace.Trace.Write(TalraBex.Utils.Trace.eTraceLevel.TRACE_ENTRY_DETAILED, "Get the Property Instance");
				if (mInstance == null)
				{
					mInstance = new EmailManager();
				}
				return mInstance;
			}
		}

		/// <summary>
		/// Send Email message
		/// </summary>
		/// <param name="xiToEmailAddress">email address to send to</param>
		/// <param name="xiCCEmailAddress">email address to cc to</param>
		/// <param name="xiAttachments">array of attachments to send</param>
		/// <param name="xiSubject">subject of email</param>
		/// <param name="xiBody">body of email</param>
		/// <param name="xiForceSend">force the email without user interaction</param>
		public void SendMail(string xiToEmailAddress, string xiCCEmailAddress, string[] xiAttachments, string xiSubject, string xiBody, bool xiForceSend)
		{
			// Logs on with the MAPI logon UI. If no session comes back, nothing is sent and no
			// error is raised. MAPI return codes are ignored throughout. The sender is an empty
			// originator. All unmanaged blocks are freed after the send, whatever it returned.
			TalraBex.Utils.Trace.Trace.Write(TalraBex.Utils.Trace.eTraceLevel.TRACE_ENTRY, "Entry: EmailManager.SendMail()");
			IntPtr session = IntPtr.Zero;		

			// Logon and create session
			MAPILogon(IntPtr.Zero, null, null, MAPI_LOGON_UI, 0, ref session);

			// If we have a session
			if (session != IntPtr.Zero)
			{
				// Create message
				ArrayList recipientList = new ArrayList();
				//add the to address as a recipient
				string toEmailAddress = xiToEmailAddress;

				MapiRecipDesc recipient =  new MapiRecipDesc();
				string toName = EmailIntegrationManager.Instance.NameFromEmailAddress(xiToEmailAddress);
				// A name resolved by EmailIntegrationManager goes into the name field. Otherwise
				// the raw address is used as the name. The address field is always null here.
				if(toName != null && toName.Length > 0)
				{
					recipientList.Add( CreateRecipient(toName, null, false));
				}
				else
				{
					recipientList.Add( CreateRecipient(xiToEmailAddress, null, false));
				}

				// CC is only added when non-empty. The TO entry is always added, even for an empty
				// address.
				if(xiCCEmailAddress != null && xiCCEmailAddress.Length > 0)
				{
					string cc = EmailIntegrationManager.Instance.NameFromEmailAddress(xiCCEmailAddress);
					if(cc != null && cc.Length > 0)
					{
						recipientList.Add( CreateRecipient(cc,null, true));
					}
					else
					{
						recipientList.Add( CreateRecipient(xiCCEmailAddress,null, true));
					}
				}
			
				//create the mail message and set the properties.
				MapiMessage	message	= new MapiMessage();
				message.mSubject		= xiSubject;
				message.mNoteText		= xiBody;
				message.mOriginator     = CreateSender();
				message.mRecips			= AllocRecipients(recipientList);
				message.mFiles			= CreateAttachments(xiAttachments);
				// Counts must match the blocks allocated: one recipient per list entry, one file
				// per attachment, and 0 when xiAttachments is null (CreateAttachments then returns
				// IntPtr.Zero).
				message.mRecipCount		= recipientList.Count;
				if(xiAttachments != null)
				{
					message.mFileCount	= xiAttachments.Length;
				}
				else
				{
					message.mFileCount	= 0;
				}
				// Send mail
				//since the send also calls the form with options
				//we need to distinguish which type to call
				if(xiForceSend)
				{
					// Flags 0 sends without showing the client's form. MAPI_SEND_DIALOGUE lets the
					// user edit the message first.
					MAPISendMail( session, IntPtr.Zero, message, 0, 0);
				}
				else
				{
					MAPISendMail( session, IntPtr.Zero, message, MAPI_SEND_DIALOGUE, 0);
					
				}
				// Marshal free structures
				Type recipientType = typeof(MapiRecipDesc);
				int ourSize = Marshal.SizeOf(recipientType);

				if (message.mOriginator != IntPtr.Zero)
				{
					Marshal.DestroyStructure(message.mOriginator, recipientType);
					Marshal.FreeHGlobal(message.mOriginator);
				}
				if (message.mRecips != IntPtr.Zero)
				{
					// Walks the contiguous array with the same stride used to allocate it. For 2
					// recipients of size s, the elements sit at base and base+s.
					long ptr = (long) message.mRecips;

					for (int i = 0; i < message.mRecipCount; i++)
					{
						Marshal.DestroyStructure((IntPtr) ptr, recipientType);
						ptr += ourSize;
					}
					Marshal.FreeHGlobal(message.mRecips);
				}
				if (message.mFiles != IntPtr.Zero)
				{
					Type fileDescType = typeof(MapiFileDesc);
					long ptr = (long) message.mFiles;

					ourSize = Marshal.SizeOf(fileDescType);
					for (int i = 0; i < message.mFileCount; i++)
					{
						Marshal.DestroyStructure((IntPtr) ptr, fileDescType);
						ptr += ourSize;
					}
					Marshal.FreeHGlobal(message.mFiles);
				}

				// Log off
				MAPILogoff(session, IntPtr.Zero, 0, 0);
			}
			TalraBex.Utils.Trace.Trace.Write(TalraBex.Utils.Trace.eTraceLevel.TRACE_ENTRY, "Exit : EmailManager.SendMail()");
		}

		/// <summary>
		/// Create the Attachments from the array of file names passed in
		/// </summary>
		/// <param name="xiAttachments">String Array of File Names</param>
		/// <returns>IntPtr to the first Attachment</returns>
		IntPtr CreateAttachments(string[] xiAttachments)
		{
			// Returns IntPtr.Zero for null or empty input. Otherwise the caller owns one block of
			// Length * SizeOf(MapiFileDesc) bytes and must destroy each element and then
			// FreeHGlobal it.
			TalraBex.Utils.Trace.Trace.Write(TalraBex.Utils.Trace.eTraceLevel.TRACE_ENTRY, "Entry: EmailManager.CreateAttachments()");
			IntPtr ptrFirstAttachment = IntPtr.Zero;
			//if there attachments to add
			if(xiAttachments != null && xiAttachments.Length > 0)
			{   
				//get the size of the attachment structure	
				Type fileDescType			= typeof(MapiFileDesc);
				int  sizeFileDesc			= Marshal.SizeOf(fileDescType);
				//allocate the structures to be able to store the attachment info.
				ptrFirstAttachment			= Marshal.AllocHGlobal(xiAttachments.Length * sizeFileDesc);
				MapiFileDesc attachment		= new MapiFileDesc();	
				// In Simple MAPI a position of -1 leaves the attachment out of the body text.
				attachment.mPosition		= -1;
				//get in intptr to the memroy allocated
				Int64 intPtr				= (long)ptrFirstAttachment;		
				//add all the files to the attachments structure.
				for (int i = 0; i < xiAttachments.Length; i++)
				{    
					//make the file attachment path the full path
					//outlook wants to know the full path for the attachmetns we send
					string fileName					= xiAttachments[i];
					attachment.mName				= Path.GetFileName(fileName); 
					// mPath carries the path as passed in; mName carries only the file name shown
					// to the recipient.
					attachment.mPath				= fileName; 
					// false because the block is freshly allocated and holds no old structure to
					// release.
					Marshal.StructureToPtr(attachment, (IntPtr)intPtr, false);
					intPtr							+= sizeFileDesc;                
				}
			}
			TalraBex.Utils.Trace.Trace.Write(TalraBex.Utils.Trace.eTraceLevel.TRACE_ENTRY, "Exit : EmailManager.CreateAttachments()");
			return(ptrFirstAttachment);			
		}


		/// <summary>
		/// Create the Sender of the email - for this currently is the current user 
		/// </summary>
		/// <returns>Pointer to the Sender structure</returns>
		IntPtr CreateSender()
		{
			TalraBex.Utils.Trace.Trace.Write(TalraBex.Utils.Trace.eTraceLevel.TRACE_ENTRY, "Entry: EmailManager.CreateSender()");
			// Originator with no name or address. The caller must DestroyStructure and FreeHGlobal
			// the returned pointer.
			MapiRecipDesc sender = new MapiRecipDesc(); 
			//Class of recipient - ok to set to 0  - Originator
			sender.mRecipClass = MAPI_ORIG;    
			//get the size of the sender structure			
			Type ContactType			= typeof(MapiRecipDesc);
			int  sizeContact			= Marshal.SizeOf(ContactType);
			//allocate the memory for the sender stucture and get a pointer to it.
			IntPtr intPtr				= Marshal.AllocHGlobal(sizeContact);
			//marshal the sender structure to memory
			Marshal.StructureToPtr(sender, intPtr, false);
			TalraBex.Utils.Trace.Trace.Write(TalraBex.Utils.Trace.eTraceLevel.TRACE_ENTRY, "Exit : EmailManager.CreateSender()");
			return(intPtr);
		}

		/// <summary>
		/// Create the recipient 
		/// </summary>
		/// <param name="xiName">Name of the recipeint</param>
		/// <param name="xiAddr">Their email address</param>
		/// <param name="xiCC">is this a CC address</param>
		/// <returns>Constructed Recipient</returns>
		MapiRecipDesc CreateRecipient(string xiName, string xiAddr, bool xiCC)
		{
			// Create recipient
			MapiRecipDesc recipient = new MapiRecipDesc();
			//the class of contact
			if (xiCC)
			{
				recipient.mRecipClass = MAPI_CC;
			}
			else
			{
				recipient.mRecipClass = MAPI_TO;
			}			
			recipient.mName = xiName + " ";
			//recipient email address
			recipient.mAddress = xiAddr;

			return(recipient);
		}
		
		/// <summary>
		/// Allocates memory for the MAPI Recipients and contains them in a list.
		/// Creates a pointer to this memory so that it can be passed to MAPI.
		/// </summary>
		/// <param name="xiRecipients">list of recipient structures</param>
		/// <returns>Pointer to block of memory containing MAPI recipients</returns>
		IntPtr AllocRecipients(ArrayList xiRecipients)
		{
			// Returns IntPtr.Zero for a null or empty list. Every entry must be a MapiRecipDesc.
			// The elements are packed contiguously, in list order.
			IntPtr ptrFirstRecipient  = IntPtr.Zero;
			//if there are any recipeints to send to
			if (xiRecipients != null && xiRecipients.Count > 0)
			{   

				//get the size of the marshaled recipient
				Type recipientType			= typeof(MapiRecipDesc);
				int  sizeRecipient			= Marshal.SizeOf(recipientType);
				//allocate the memory for all the recocipients
				ptrFirstRecipient			= Marshal.AllocHGlobal(xiRecipients.Count * sizeRecipient);				
				//Get a pointer to the first recipient
				Int64 intPtr				= (long)ptrFirstRecipient;

				//for each recipient in the array
				for (int i = 0; i < xiRecipients.Count; i++)
				{   
					//marshal this recipient to memory
					Marshal.StructureToPtr(xiRecipients[i] as MapiRecipDesc, (IntPtr)intPtr, false);						
					//move to the next space in memory					
					intPtr					+=sizeRecipient;                        
				}                
			}
			//return the first recipient.
			return(ptrFirstRecipient);			
		}

		#endregion
	}
}
