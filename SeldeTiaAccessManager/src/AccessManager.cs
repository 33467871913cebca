using System;
using System.Security.Cryptography;
using System.Collections;

using SeldeTia.SharedTypes;
using SeldeTia.Exceptions;

using Microsoft.ApplicationBlocks.ExceptionManagement;

namespace SeldeTia.AccessManager
{
	public sealed class AccessManager
	{

		internal CallerInfo	  _CallerInfo = new CallerInfo();
		private ArrayList		_CommandRequesters = new ArrayList();

		public AccessManager()
		{
		}



		public int CallerID
		{
			get 
			{
				return _CallerInfo._CallerID;
			}
			set
			{
				_CallerInfo._CallerID = value;
				InformCommandRequesters();
			}
		}


		public AccessLevel AccessLevel
		{
			get
			{
				return _CallerInfo._AccessLevel;
			}
			set
			{
				_CallerInfo._AccessLevel = value; 
			}
		}

		public static string CreateHashedPassword(string password, 
			byte[] existingSalt)
		{

			byte[] salt = null;

			if (existingSalt == null)
			{
				// Generate a random length, so that all passwords don't get the same length of salt
				byte[] rndLength = new byte[1];
				using (RNGCryptoServiceProvider rndRndLength = new RNGCryptoServiceProvider())
					rndRndLength.GetBytes(rndLength);
				int length = Convert.ToInt32(rndLength[0]);
				salt = new byte[length];

				// Generate a random value of the above length
				using (RNGCryptoServiceProvider rndSalt = new RNGCryptoServiceProvider())
					rndSalt.GetNonZeroBytes(salt);
			}
			else
				salt = existingSalt;

			// Create a UTF-8 encoded byte array out of the given password
			byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password); 

			// Create a buffer that will have the password and salt inside it
			byte[] passwordWithSaltBytes = new byte[passwordBytes.Length + salt.Length];
			passwordBytes.CopyTo(passwordWithSaltBytes, 0);
			salt.CopyTo(passwordWithSaltBytes, passwordBytes.Length);

			// Run the byte array for the above password through SHA512
			byte[] hashWithSaltBytes = null;
			using (SHA512Managed sha512 = new SHA512Managed())
			{
				byte[] hashBytes = sha512.ComputeHash(passwordWithSaltBytes);

				// The salt is appended to the result. Appending allows us to get at the salt easily
				hashWithSaltBytes = new byte[hashBytes.Length + salt.Length];
				hashBytes.CopyTo(hashWithSaltBytes, 0);  
				salt.CopyTo(hashWithSaltBytes, hashBytes.Length);
			}

			// Return a base64 encoded string of the combined salted SHA512 result
			return Convert.ToBase64String(hashWithSaltBytes);
		}


		public static bool CheckPassword(string plainPassword, string encryptedPassword)
		{

			// blank passwords always succeeds

			if (string.IsNullOrEmpty(encryptedPassword) && plainPassword.Length == 0)
				return true;


			// extract the password hash and salt from the stored encrypted/hashed value

			string encryptedPasswordResult = null; 

			try
			{
				// Convert the salted base64 string to a byte array
				byte[] hashWithSaltBytes = Convert.FromBase64String(encryptedPassword);

				int hashSizeInBytes = 64; /*equals 512 bits for SHA512 */  

				// Find out the length of the appended salt 
				int saltLength = hashWithSaltBytes.Length - hashSizeInBytes;

				// The salt is suffixed at the end. 
				// Create a byte array to hold the salt and copy the salt bytes to it
				byte[] salt = new byte[saltLength];
				Array.Copy(hashWithSaltBytes, hashSizeInBytes, salt, 0, saltLength);

				encryptedPasswordResult = CreateHashedPassword(plainPassword, salt);
			}
			catch (Exception x)
			{
				ExceptionManager.Publish(x);
				return false;
			}

			return FixedTimeEquals(encryptedPassword, encryptedPasswordResult);

		}

		private static bool FixedTimeEquals(string a, string b)
		{
			if (a == null || b == null)
				return a == b;
			int diff = a.Length ^ b.Length;
			for (int i = 0; i < a.Length && i < b.Length; i++)
				diff |= a[i] ^ b[i];
			return diff == 0;
		}





		private void InformCommandRequesters()
		{
      
			foreach(object requester in _CommandRequesters)
			{
				ICommandRequester iCR = requester as ICommandRequester;
				if(iCR != null) 
				{
					iCR.SetTicket(CallerID);
				}
			}
		}

		// command requester maintenance APIs
        
		public void AddCommandRequester(ICommandRequester requester)
		{
			_CommandRequesters.Add(requester);
		}





		//		Definition of CallerID
		//    CallerID is a token identifying the properties of the entity, 
		//    e.g.\ username, organization, license, $\cdots$, 
		//    which is interacting with the iJournal program.  
		//    CallerID is a property of iJournal, not a session property, 
		//    as iJournal can support only one identified user at a time. 
		//    Implied in the reasoning above is the understanding that the access manager
		//    is a singleton object, i.e. there is only one iJournal window. 

		//		Authorization and Access Level:
		//    The authorize function determines whether \texttt{callerID} 
		//    is allowed to perform the (func *) function with a specific object type. 
		//    It uses the GetAccessLevel function.
		//    These functions, i.e. \texttt{Authorize} and \texttt{GetAccessLevel} 
		//    are intended for use by other components which need access 
		//    management functionality. 
		//    The \texttt{Authorize} function is largely equivalent to 
		//    getting the \texttt{UserAccess} level and comparing 
		//    it to the requested access level. 

		public bool Authorize(GenericAction genericAction)
		{
			AccessLevel AccessLevel = GetAccessLevel(CallerID);
			return IsAllowed(AccessLevel, genericAction);
		}

		public bool GetPermission(int CallerID, string Action)
		{
			// this is called from components that don't have access to _CallerInfo
			GenericAction genericAction = new GenericAction(Action);
			AccessLevel	AccessLevel;
			if( CallerID < 0 )
				AccessLevel = AccessLevel.None;
			else
				AccessLevel	= GetAccessLevel(CallerID);

			return IsAllowed(AccessLevel, genericAction);
		}

		// This method is called by Authorize method above

		private bool IsAllowed(AccessLevel userAccess, GenericAction action)
		{
			// check valid user access
			if (!Enum.IsDefined(typeof(AccessLevel), userAccess)) 
				throw new ArgumentOutOfRangeException("Not a valid access level");
			return (userAccess >= action.acclevel);
		}

		private AccessLevel GetAccessLevel(int callerId)
		{
			// initial condition, no caller, always allow access
			if (callerId < 0) 
				return AccessLevel.None;
			// major programming error or access manager is corrupt
			if (_CallerInfo == null)
				throw new AccessLevelException();
			// CallerID is not matching resident ID 
			if (callerId != _CallerInfo._CallerID)
				throw new ActionNotAllowedException();
			// everything okay, let's return the result.
			return _CallerInfo._AccessLevel;
		}
	} // end AccessManager


	public struct ObjectAction
	{
		internal readonly ObjTypes Object;
		internal readonly OpCodes Action;

		public ObjectAction(ObjTypes objType, OpCodes opCode) 
		{
			Object = objType;
			Action = opCode;
		}
	}


	public struct GenericAction
	{
		private ObjTypes _objtype;
		private OpCodes _opcode;
		private AccessLevel _acclevel;

		private static Hashtable CommandTable = new Hashtable();
		private static Hashtable AccessTable = new Hashtable();

		static GenericAction()
		{
			// this is a static constructor of GenericAction, so CommandTable and AccessTable will be created 
			// only once, when this class is used the first time in the program. 
			// use the format Hashtable.Add(Command, ObjectAction) to build this table

			CommandTable.Add("NewJournal", new ObjectAction 
				(ObjTypes.journal,OpCodes.create));
			CommandTable.Add("SaveJournalAs", new ObjectAction 
				(ObjTypes.journal,OpCodes.admin));
			CommandTable.Add("RenameJournal", new ObjectAction 
				(ObjTypes.journal,OpCodes.admin));
			CommandTable.Add("RestoreJournal", new ObjectAction 
				(ObjTypes.journal,OpCodes.admin));
			CommandTable.Add("SaveJournal", new ObjectAction 
				(ObjTypes.journal,OpCodes.update));
			CommandTable.Add("BackupJournal", new ObjectAction 
				(ObjTypes.journal,OpCodes.update));
			CommandTable.Add("ImportJournal", new ObjectAction 
				(ObjTypes.journal,OpCodes.update));
			CommandTable.Add("ImportVersion3ItemFiles", new ObjectAction 
				(ObjTypes.journal,OpCodes.update));
			CommandTable.Add("ImportVersion4ItemFiles", new ObjectAction 
				(ObjTypes.journal,OpCodes.update));

			CommandTable.Add("ExportJournal",new ObjectAction 
				(ObjTypes.journal,OpCodes.copy));
			CommandTable.Add("PrintJournal",new ObjectAction 
				(ObjTypes.journal,OpCodes.copy));
			CommandTable.Add("OpenJournal",new ObjectAction 
				(ObjTypes.journal,OpCodes.open));
			CommandTable.Add("CloseJournal",new ObjectAction 
				(ObjTypes.journal,OpCodes.close));
			CommandTable.Add("Logon",new ObjectAction 
				(ObjTypes.journal,OpCodes.open));

			CommandTable.Add("SearchWindow",new ObjectAction 
				(ObjTypes.tool,OpCodes.open));
			CommandTable.Add("FullTextSearchShow",new ObjectAction 
				(ObjTypes.tool,OpCodes.open));
			CommandTable.Add("JournalContentShow",new ObjectAction 
				(ObjTypes.tool,OpCodes.open));
			CommandTable.Add("MonthCalendarShow",new ObjectAction 
				(ObjTypes.tool,OpCodes.open));
			CommandTable.Add("StatusBar",new ObjectAction 
				(ObjTypes.tool,OpCodes.open));
			CommandTable.Add("JournalExplorer",new ObjectAction 
				(ObjTypes.tool,OpCodes.open));
			CommandTable.Add("ThesaurusDialog",new ObjectAction 
				(ObjTypes.tool,OpCodes.open));
			CommandTable.Add("FullTextSearchHide",new ObjectAction 
				(ObjTypes.tool,OpCodes.close));
			CommandTable.Add("JournalContentHide",new ObjectAction 
				(ObjTypes.tool,OpCodes.close));
			CommandTable.Add("MonthCalendarHide",new ObjectAction 
				(ObjTypes.tool,OpCodes.close));

			CommandTable.Add("PageSetup",new ObjectAction 
				(ObjTypes.journal,OpCodes.read));
			CommandTable.Add("PrintPreview",new ObjectAction 
				(ObjTypes.journal,OpCodes.read));
			CommandTable.Add("NavigateBackOneDay",new ObjectAction 
				(ObjTypes.journal,OpCodes.read));
			CommandTable.Add("NavigateForwardOneDay",new ObjectAction 
				(ObjTypes.journal,OpCodes.read));
			CommandTable.Add("NavigateToday",new ObjectAction 
				(ObjTypes.journal,OpCodes.read));
			CommandTable.Add("NavigateLastDay",new ObjectAction 
				(ObjTypes.journal,OpCodes.read));
			CommandTable.Add("NavigateFirstDay",new ObjectAction 
				(ObjTypes.journal,OpCodes.read));
			CommandTable.Add("NavigateIgnore",new ObjectAction 
				(ObjTypes.journal,OpCodes.read));
			CommandTable.Add("NavigateAsk",new ObjectAction 
				(ObjTypes.journal,OpCodes.read));
			CommandTable.Add("NavigateClosest",new ObjectAction 
				(ObjTypes.journal,OpCodes.read));
			CommandTable.Add("BrowseCreateTabs",new ObjectAction 
				(ObjTypes.journal,OpCodes.read));
			CommandTable.Add("BrowseReuseTabs",new ObjectAction 
				(ObjTypes.journal,OpCodes.read));
			CommandTable.Add("NavigateCreateDefault",new ObjectAction 
				(ObjTypes.journal,OpCodes.update));
			CommandTable.Add("NavigateCreateSelect",new ObjectAction 
				(ObjTypes.journal,OpCodes.update));

			CommandTable.Add("Exit",new ObjectAction 
				(ObjTypes.journal,OpCodes.none));

			CommandTable.Add("PrintItem",new ObjectAction 
				(ObjTypes.item,OpCodes.read));
			CommandTable.Add("CopyItem",new ObjectAction 
				(ObjTypes.item,OpCodes.copy));
			CommandTable.Add("ExportItem",new ObjectAction 
				(ObjTypes.item,OpCodes.copy));
			CommandTable.Add("CreateItem",new ObjectAction 
				(ObjTypes.item,OpCodes.create));
			CommandTable.Add("RenameAnyItem",new ObjectAction 
				(ObjTypes.item,OpCodes.update));
			CommandTable.Add("RenameItem",new ObjectAction 
				(ObjTypes.item,OpCodes.update));
			CommandTable.Add("DeleteAnyItem",new ObjectAction 
				(ObjTypes.item,OpCodes.delete));
			CommandTable.Add("DeleteActiveItem",new ObjectAction 
				(ObjTypes.item,OpCodes.delete));

			CommandTable.Add("PrintDay",new ObjectAction 
				(ObjTypes.day,OpCodes.read));
			CommandTable.Add("ExportDay",new ObjectAction 
				(ObjTypes.day,OpCodes.copy));
			CommandTable.Add("CloseDay",new ObjectAction 
				(ObjTypes.day,OpCodes.close));
			CommandTable.Add("CloseDayAll",new ObjectAction 
				(ObjTypes.day,OpCodes.close));
			CommandTable.Add("CreateDay",new ObjectAction 
				(ObjTypes.item,OpCodes.create));
			CommandTable.Add("RenameDay",new ObjectAction 
				(ObjTypes.day,OpCodes.update));
			CommandTable.Add("RenameSelectedDay",new ObjectAction 
				(ObjTypes.day,OpCodes.update));
			CommandTable.Add("SaveDay",new ObjectAction 
				(ObjTypes.day,OpCodes.update));
			CommandTable.Add("SaveDayAll",new ObjectAction 
				(ObjTypes.day,OpCodes.update));
			CommandTable.Add("DeleteActiveDay",new ObjectAction 
				(ObjTypes.day,OpCodes.delete));
			CommandTable.Add("DeleteSelectedDay",new ObjectAction 
				(ObjTypes.day,OpCodes.delete));

			CommandTable.Add("PrintTopic",new ObjectAction 
				(ObjTypes.topic,OpCodes.read));
			CommandTable.Add("ExportTopic",new ObjectAction 
				(ObjTypes.topic,OpCodes.copy));
			CommandTable.Add("CreateTopic",new ObjectAction 
				(ObjTypes.topic,OpCodes.create));
			CommandTable.Add("DeleteTopic",new ObjectAction 
				(ObjTypes.topic,OpCodes.delete));
			CommandTable.Add("DeleteAnyTopic",new ObjectAction 
				(ObjTypes.topic,OpCodes.delete));
			CommandTable.Add("RenameTopic",new ObjectAction 
				(ObjTypes.topic,OpCodes.update));
			CommandTable.Add("RenameAnyTopic",new ObjectAction 
				(ObjTypes.topic,OpCodes.update));

			CommandTable.Add("PrintInfoType",new ObjectAction 
				(ObjTypes.infotype,OpCodes.read));
			CommandTable.Add("ExportInfoType",new ObjectAction 
				(ObjTypes.infotype,OpCodes.copy));
			CommandTable.Add("CreateInfoType",new ObjectAction 
				(ObjTypes.infotype,OpCodes.create));
			CommandTable.Add("DeleteInfoType",new ObjectAction 
				(ObjTypes.infotype,OpCodes.delete));
			CommandTable.Add("DeleteAnyInfoType",new ObjectAction 
				(ObjTypes.infotype,OpCodes.delete));
			CommandTable.Add("RenameInfoType",new ObjectAction 
				(ObjTypes.infotype,OpCodes.update));
			CommandTable.Add("RenameAnyInfoType",new ObjectAction 
				(ObjTypes.infotype,OpCodes.update));


			CommandTable.Add("BuildIndex",new ObjectAction 
				(ObjTypes.ftsindex,OpCodes.create));
			CommandTable.Add("CompressIndex",new ObjectAction 
				(ObjTypes.ftsindex,OpCodes.update));
			CommandTable.Add("DeleteIndex",new ObjectAction 
				(ObjTypes.ftsindex,OpCodes.delete));
			CommandTable.Add("Users", new ObjectAction(ObjTypes.journal, OpCodes.update));

			CommandTable.Add("ReferenceManual",new ObjectAction 
				(ObjTypes.none,OpCodes.none));
			CommandTable.Add("UserGuide",new ObjectAction 
				(ObjTypes.none,OpCodes.none));
			CommandTable.Add("TipOfDay",new ObjectAction 
				(ObjTypes.none,OpCodes.none));
			CommandTable.Add("About",new ObjectAction 
				(ObjTypes.none,OpCodes.none));
			CommandTable.Add("Website",new ObjectAction 
				(ObjTypes.none,OpCodes.none));
			CommandTable.Add("OrderInfo",new ObjectAction 
				(ObjTypes.none,OpCodes.none));
			CommandTable.Add("UnlockUpgrade",new ObjectAction 
				(ObjTypes.none,OpCodes.none));

			// Create access control table
			// 1 table line refers to 1 legal combination of object and action. 
			// except for AccessManager, users and caregroups 

			AccessTable.Add(new ObjectAction(ObjTypes.none,OpCodes.none),
				AccessLevel.None);
			AccessTable.Add(new ObjectAction(ObjTypes.journal, OpCodes.none),
				AccessLevel.None);

			AccessTable.Add(new ObjectAction(ObjTypes.journal,OpCodes.create),
				AccessLevel.None);
			AccessTable.Add(new ObjectAction(ObjTypes.journal,OpCodes.open), 
				AccessLevel.None);
			AccessTable.Add(new ObjectAction(ObjTypes.journal,OpCodes.close),
				AccessLevel.None); 
			AccessTable.Add(new ObjectAction(ObjTypes.journal,OpCodes.read), 
				AccessLevel.Read);
			AccessTable.Add(new ObjectAction(ObjTypes.journal,OpCodes.copy),
				AccessLevel.Write);
			AccessTable.Add(new ObjectAction(ObjTypes.journal,OpCodes.update),
				AccessLevel.Write);
			AccessTable.Add(new ObjectAction(ObjTypes.journal,OpCodes.admin),
				AccessLevel.Admin);
			AccessTable.Add(new ObjectAction(ObjTypes.journal,OpCodes.delete),
				AccessLevel.Owner);
			AccessTable.Add(new ObjectAction(ObjTypes.journal,OpCodes.special),
				AccessLevel.Owner);

			AccessTable.Add(new ObjectAction(ObjTypes.tool,OpCodes.open),
				AccessLevel.Read);
			AccessTable.Add(new ObjectAction(ObjTypes.tool,OpCodes.close),
				AccessLevel.None);

			AccessTable.Add(new ObjectAction(ObjTypes.item,OpCodes.read),
				AccessLevel.Read);
			AccessTable.Add(new ObjectAction(ObjTypes.item,OpCodes.create),
				AccessLevel.Write);
			AccessTable.Add(new ObjectAction(ObjTypes.item,OpCodes.update),
				AccessLevel.Write);
			AccessTable.Add(new ObjectAction(ObjTypes.item,OpCodes.delete),
				AccessLevel.Write);
			AccessTable.Add(new ObjectAction(ObjTypes.item,OpCodes.copy),
				AccessLevel.Write);

			AccessTable.Add(new ObjectAction(ObjTypes.day,OpCodes.close),
				AccessLevel.None);
			AccessTable.Add(new ObjectAction(ObjTypes.day,OpCodes.read),
				AccessLevel.Read);
			AccessTable.Add(new ObjectAction(ObjTypes.day,OpCodes.create),
				AccessLevel.Write);
			AccessTable.Add(new ObjectAction(ObjTypes.day,OpCodes.update),
				AccessLevel.Write);
			AccessTable.Add(new ObjectAction(ObjTypes.day,OpCodes.copy),
				AccessLevel.Write);
			AccessTable.Add(new ObjectAction(ObjTypes.day,OpCodes.delete),
				AccessLevel.Write);

			AccessTable.Add(new ObjectAction(ObjTypes.topic,OpCodes.read),
				AccessLevel.Read);
			AccessTable.Add(new ObjectAction(ObjTypes.topic,OpCodes.create),
				AccessLevel.Write);
			AccessTable.Add(new ObjectAction(ObjTypes.topic,OpCodes.update),
				AccessLevel.Write);
			AccessTable.Add(new ObjectAction(ObjTypes.topic,OpCodes.delete),
				AccessLevel.Write);
			AccessTable.Add(new ObjectAction(ObjTypes.topic,OpCodes.copy),
				AccessLevel.Write);

			AccessTable.Add(new ObjectAction(ObjTypes.infotype,OpCodes.read),
				AccessLevel.Read);
			AccessTable.Add(new ObjectAction(ObjTypes.infotype,OpCodes.create),
				AccessLevel.Write);
			AccessTable.Add(new ObjectAction(ObjTypes.infotype,OpCodes.update),
				AccessLevel.Write);
			AccessTable.Add(new ObjectAction(ObjTypes.infotype,OpCodes.delete),
				AccessLevel.Write);
			AccessTable.Add(new ObjectAction(ObjTypes.infotype,OpCodes.copy),
				AccessLevel.Write);

			AccessTable.Add(new ObjectAction(ObjTypes.ftsindex,OpCodes.create),
				AccessLevel.Write);
			AccessTable.Add(new ObjectAction(ObjTypes.ftsindex,OpCodes.update),
				AccessLevel.Write);
			AccessTable.Add(new ObjectAction(ObjTypes.ftsindex,OpCodes.delete),
				AccessLevel.Write);
			// end of static constructor GenericAction() 
		}

		public GenericAction(ObjTypes objType, OpCodes opCode)
		{
			_objtype = objType; 
			_opcode = opCode;
			ObjectAction tmpObjectAction = new ObjectAction(objType, opCode);
			if(AccessTable.ContainsKey(tmpObjectAction))
			{
				_acclevel = (AccessLevel) AccessTable[tmpObjectAction];
			}
			else
			{
				_acclevel = AccessLevel.Owner;
			}
		}

		public GenericAction(string action) 
		{
			if(CommandTable.ContainsKey(action))
			{
				_objtype = ((ObjectAction) CommandTable[action]).Object;
				_opcode = ((ObjectAction) CommandTable[action]).Action;
			}
			else
			{
				_objtype = ObjTypes.none;
				_opcode = OpCodes.none;
			}
			ObjectAction tmpObjectAction = new ObjectAction(_objtype, _opcode);
			if(AccessTable.ContainsKey(tmpObjectAction))
			{
				_acclevel = (AccessLevel) AccessTable[tmpObjectAction];
			}
			else
			{
				_acclevel = AccessLevel.Owner;
			}
		}

		public ObjTypes objtype
		{
			get { return _objtype; }
		}

		public OpCodes opcode 
		{
			get { return _opcode; }
		}

		public AccessLevel acclevel
		{
			get { return _acclevel; }
		}
	} // end GenericAction

	// the internal structure of the Access Manager is below

	// definition of CallerID structure
	internal sealed class CallerInfo
	{
		internal    int _CallerID;
		internal    AccessLevel _AccessLevel;  
		internal CallerInfo()
		{
			_CallerID = -1;
			_AccessLevel = AccessLevel.None;
		}
		internal CallerInfo(int id, AccessLevel access)
		{
			_CallerID = id;
			_AccessLevel = access;
		}
	} // end CallerInfo

	// Object and Actions
	// enum declarations for Object and Action properties

	public enum ObjTypes { none, item, topic, infotype, itemtype, day, journal, ftsindex, tool }
	public enum OpCodes {none, open, close, copy, create, read, update, delete, admin, special} 
	// none is NOP

} // end namespace
