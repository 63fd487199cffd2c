using System;
using System.IO;
using TalraBex.Common.Email;
using TalraBex.Utils.Trace;

namespace TalraBex.Common
{
	/// <summary>
	/// Reads only the first vCard in a file into a single ContactImport, which is available through
	/// Contact after Parse.
	/// </summary>
	public class VCardParser
	{
		public VCardParser( string xiFilename )
		{
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Entry: VCardParser.VCardParser()" );
			mFileName = xiFilename;
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Exit : VCardParser.VCardParser()" );
		}

		public void Parse()
		{
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Entry : VCardParser.Parse()" );
			// A StreamReader to read in the .vcs file
			TextReader lReader = new StreamReader( mFileName );

			// Maintain a reference to the current contact. Only read in one (for the moment!)
			mContact = new ContactImport();

			// Read in the first line 
			string lLine = lReader.ReadLine();

			// If the first line is not BEGIN:VCARD, nothing is read and Contact stays an empty
			// ContactImport.
			if( lLine != null && lLine.ToUpper().StartsWith( "BEGIN:VCARD" ) )
			{
				// reads the lines until the "END:VCARD" is met
				bool lAgent = false;

				// Stops at the END:VCARD of the first card, so later cards in the file are not read.
				while( lLine != null )
				{
					// The first card has ended (an agent's END:VCARD is handled below)
					if( !lAgent && lLine.ToUpper().StartsWith( "END:VCARD" ) )
					{
						break;
					}

					// Ignore the AGENT field for the moment.
					if( lLine.ToUpper().StartsWith( "AGENT:" ) )
					{
						// Lines from AGENT: up to the embedded END:VCARD are skipped. The END line
						// itself is then processed again, but with no value it matches no field.
						lAgent = true;
					}

					// See if the embedded agent card has ended
					if( ( lAgent ) && ( lLine.ToUpper().StartsWith( "END:VCARD" ) ) )
					{
						// Finished with this agent
						lAgent = false;
					}

					if( !lAgent )
					{
						ReadVCardString( lLine );
					}

					lLine = lReader.ReadLine();
					
					// A trailing '=' is the quoted-printable soft line break. The next line is
					// appended without it, and this repeats for a run of broken lines.
					if( lLine != null )
					{
						// Chained properties. They are all prepended with nothing so chain them immediately
						while( lLine.EndsWith( "=" ) )
						{
							// Chop off the last bit. That's the chaining character
							lLine = lLine.Remove( lLine.Length - 1, 1 );
							// At the end of the file ReadLine returns null, which appends nothing
							// and leaves the '=' removed, so the loop still ends.
							lLine += lReader.ReadLine();
						}
					}
				}
			}
			lReader.Close();
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Exit : VCardParser.Parse()" );
		}

		/// <summary>
		/// Parses the input string and stores the data in the relevant fields.
		/// </summary>
		/// <param name="xiLine">Line to parse.</param>
		private void ReadVCardString( string xiLine )
		{
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Entry: VCardParser.ReadVCardString()" );
			// Splits at the first colon only, so colons inside the value are kept. Lines with no
			// colon are ignored.
			string[] lSplitLine = xiLine.Split( new char[] { ':' }, 2 );

			if( lSplitLine.Length == 2 )
			{
				string lType = lSplitLine[ 0 ].ToUpper();

				// Matching goes by prefix on the upper-cased property name, so order matters:
				// TEL;WORK;FAX has to be tested before TEL;WORK, or faxes would land in
				// OfficePhone.
				if( lType.StartsWith( "FN" ) )
				{
					mContact.Name = lSplitLine[ 1 ];
				}
				else if( lType.StartsWith( "ORG" ) )
				{
					// The company name comes first, followed by the department after a semi-colon
					string[] lSplitDetails = lSplitLine[ 1 ].Split( new char[] { ';' }, 2 );

					if( lSplitDetails.Length > 1 )
					{
						mContact.Company = lSplitDetails[ 0 ];
						mContact.Department = lSplitDetails[ 1 ];
					}
					else
					{
						mContact.Company = lSplitLine[ 1 ];
					}
				}
				else if( lType.StartsWith( "TITLE" ) )
				{
					mContact.JobTitle = lSplitLine[ 1 ];
				}
				else if( lType.StartsWith( "TEL;WORK;FAX" ) )
				{
					mContact.BusinessFax = lSplitLine[ 1 ];
				}
				else if( lType.StartsWith( "TEL;WORK" ) )
				{
					mContact.OfficePhone = lSplitLine[ 1 ];
				}
				else if( lType.StartsWith( "TEL;HOME" ) )
				{
					mContact.HomePhone = lSplitLine[ 1 ];
				}
				else if( lType.StartsWith( "TEL;CELL" ) )
				{
					mContact.MobilePhone = lSplitLine[ 1 ];
				}
				else if( lType.StartsWith( "ADR;WORK" ) || lType.StartsWith( "ADR;HOME" ) )
				{
					if( lType.StartsWith( "ADR;WORK;ENCODING=QUOTED-PRINTABLE" ) || lType.StartsWith( "ADR;HOME;ENCODING=QUOTED-PRINTABLE" ) )
					{
						// For quoted-printable addresses, empty components (";;;") are removed
						// first and the remaining ";;" become line breaks. "=0D=0A" and "=3D" are
						// then decoded by hand, and no other escape is decoded.
						string lAddress = lSplitLine[ 1 ].Replace( ";;;", "" );
						// Blocks of 2 semi-colons signify newlines.
						if( lAddress.StartsWith( ";;" ) )
						{
							lAddress = lAddress.Substring( 2 );
						}
						lAddress = lAddress.Replace( ";;", "\r\n" );
						if( lType.StartsWith( "ADR;WORK" ) )
						{
							lAddress = lAddress.Replace( "=0D=0A", "\r\n" );
							mContact.BusinessAddress = lAddress.Replace( "=3D", "=" );
						}
						else if( lType.StartsWith( "ADR;HOME" ) )
						{
							lAddress = lAddress.Replace( "=0D=0A", "\r\n" );
							mContact.HomeAddress = lAddress.Replace( "=3D", "=" );
						}
					}
					else
					{
						// Longer runs of semicolons are removed before shorter ones so that ";;;;"
						// is not turned into two line breaks. Only the work address has its
						// escaped ";" restored.
						string lAddress = lSplitLine[ 1 ].Replace( ";;;;", "" );
						lAddress = lAddress.Replace( ";;;", "" );
						lAddress = lAddress.Replace( ";;", "\r\n" );
						if( lType.StartsWith( "ADR;WORK" ) )
						{
							mContact.BusinessAddress = lAddress.Replace( "\\;", ";" );
						}
						else if( lType.StartsWith( "ADR;HOME" ) )
						{
							mContact.HomeAddress = lAddress;
						}
					}
				}
				else if( lType.StartsWith( "EMAIL;PREF" ) )
				{
					// Only the e-mail address marked PREF is kept.
					mContact.EmailAddress = lSplitLine[ 1 ];
				}
			}
			Trace.Write( eTraceLevel.TRACELEVEL_HIGH, "Exit : VCardParser.ReadVCardString()" );
		}

		public ContactImport Contact
		{
			get
			{
				return mContact;
			}
		}

		private ContactImport mContact;
		private string mFileName;
	}
}
