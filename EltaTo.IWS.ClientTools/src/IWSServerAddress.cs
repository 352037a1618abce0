using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Alvotor.Utilities.ConfigurationSerializer;
using EltaTo.IWS.Common.Database.Data;

namespace EltaTo.IWS.ClientTools
{
	/// <summary>
	/// Represents an IWS server to connect to.
	/// </summary>
	[DataContract(Name = "IWSServerAddress", Namespace = "http://www.alvotor.com/ams/2012")]
	[RobustConfigurationContract(Name = "IWSServerAddress", Namespace = "http://www.alvotor.com/ams/2012")]
	public class IWSServerAddress
	{
		/// <summary>
		/// In this delegate, set "signedIn" to true to notify that the manager signed it, or to false which means it signed out.
		/// </summary>
		/// <param name="signedIn">Whether the manager signed it or not</param>
		public delegate void SignInOutChangeDelegate(bool signedIn);

		/// <summary>
		/// Starts as an empty string, and the setter maps null to empty, so an instance made by a
		/// constructor never returns null here. DataContractSerializer creates instances without
		/// running constructors or field initializers, so a deserialized instance whose payload
		/// lacks this member keeps the field null.
		/// </summary>
		private string _ipAddress = "";
		/// <summary>
		/// IP Address of the IWS server.
		/// </summary>
		[DataMember]
		[RobustConfigurationMember]
		public string IPAddress
		{
			get { return _ipAddress; }
			// Private so that only the constructors, RecordSignIn and the serializer can change
			// the address once the instance exists.
			private set
			{
				if(value == null)
					_ipAddress = "";
				else
					_ipAddress = value;
			}
		}

		/// <summary>
		/// Zero until a constructor, RecordSignIn or the serializer assigns it. No upper bound is
		/// checked here, so a value such as 70000 is kept as given.
		/// </summary>
		private int _port;
		/// <summary>
		/// Port of the IWS server.
		/// </summary>
		[DataMember]
		[RobustConfigurationMember]
		public int Port
		{
			get { return _port; }
			private set
			{
				// Negative ports are clamped rather than rejected. For example, -1 becomes 0, and
				// every endpoint URL built from this instance then contains ":0".
				if(value < 0)
					_port = 0;
				else
					_port = value;
			}
		}

		/// <summary>
		/// Same rule as the IP address: null becomes the empty string, so this getter returns empty
		/// rather than null after any assignment.
		/// </summary>
		private string _userName = "";
		/// <summary>
		/// User name to be use to sign in.
		/// </summary>
		[DataMember]
		[RobustConfigurationMember]
		public string UserName
		{
			get { return _userName; }
			private set
			{
				if(value == null)
					_userName = "";
				else
					_userName = value;
			}
		}

		/// <summary>
		/// Serialized together with the address and user name. RecordSignIn copies it from the
		/// address that was used to connect.
		/// </summary>
		private string _password = "";
		/// <summary>
		/// Password to be used to sign in.
		/// </summary>
		[DataMember]
		[RobustConfigurationMember]
		public string Password
		{
			get { return _password; }
			private set
			{
				if(value == null)
					_password = "";
				else
					_password = value;
			}
		}

		/// <summary>
		/// Not a DataMember, and neither is the token below. Sign-in state is therefore never
		/// serialized, so a deserialized instance reports IsSignedIn() false until RecordSignIn is
		/// called.
		/// </summary>
		private UserRecord _authenticatedUser;
		/// <summary>
		/// Details of the signed-in user (if currently signed in).
		/// </summary>
		public UserRecord AuthenticatedUser
		{
			get { return _authenticatedUser; }
			private set { _authenticatedUser = value; }
		}

		/// <summary>
		/// Details of the signed-in employee (if the logged-in user is an employee and currently signed in).
		/// </summary>
		public EmployeeRecord AuthenticatedEmployee { get { return this.AuthenticatedUser as EmployeeRecord; } }

		/// <summary>
		/// Details of the signed-in customer (if the logged-in user is a customer and currently signed in).
		/// </summary>
		public CustomerRecord AuthenticatedCustomer { get { return this.AuthenticatedUser as CustomerRecord; } }

		/// <summary>
		/// Empty means signed out. After DataContract deserialization the field is null instead,
		/// and IsSignedIn treats that the same as empty.
		/// </summary>
		private string _authenticationToken = "";
		/// <summary>
		/// Sign in token (if currently signed in).
		/// </summary>
		public string AuthenticationToken
		{
			get { return _authenticationToken; }
			// Unlike the string members above, null is not mapped here. RecordSignIn only passes
			// non-empty values and RecordSignOut passes the empty string.
			private set { _authenticationToken = value; }
		}

		/// <summary>
		/// Protected so subclasses can reach the subscriber list. Within this class, every read and
		/// write of it holds EventLocker.
		/// </summary>
		protected SignInOutChangeDelegate _onSignInOutChange;

		private object _eventLocker = new object();
		protected object EventLocker
		{
			get
			{
				// Instances built by DataContractSerializer skip the field initializer above, so
				// the lock object is recreated on first use instead of lock() failing on null.
				if(this._eventLocker == null)
					this._eventLocker = new object();
				return this._eventLocker;
			}
		}

		/// <summary>
		/// Happens when the manager signs in or out.
		/// </summary>
		public event SignInOutChangeDelegate OnSignInOutChange
		{
			// Adding null leaves the list unchanged, because combining a delegate with null yields
			// the original delegate.
			add { lock(this.EventLocker) { this._onSignInOutChange += value; } }
			// Removing null clears every subscriber at once. Any other value removes only its last
			// matching registration, which is how delegate subtraction works.
			remove { lock(this.EventLocker) { if(value == null) this._onSignInOutChange = null; else this._onSignInOutChange -= value; } }
		}

		/// <summary>
		/// Sends the "OnSignInOut" notification to all subscribed listeners.
		/// </summary>
		/// <param name="signedIn">Whether the manager signed it or not</param>
		protected virtual void NotifyOnSignInOutChange(bool signedIn)
		{
			SignInOutChangeDelegate doit;
			// Copies the delegate under the lock and invokes it outside. Delegates are immutable,
			// so a handler that subscribes or unsubscribes during the call changes the field, not
			// this copy. A handler that waits on another thread using the event does not hold
			// EventLocker while it waits.
			lock(this.EventLocker) { doit = this._onSignInOutChange; }
			// Handlers run synchronously on the caller's thread. An exception from one skips the
			// rest and propagates out of RecordSignIn or RecordSignOut after the state has already
			// changed.
			if(doit != null)
				doit(signedIn);
		}

		/// <summary>
		/// Records a successful sign in.
		/// </summary>
		/// <param name="addr">Address of the server to which it connected</param>
		/// <param name="authenticatedUser">Details of the logged-in manager</param>
		/// <param name="authenticationToken">Authentication Token</param>
		public void RecordSignIn(IWSServerAddress addr, UserRecord authenticatedUser, string authenticationToken)
		{
			// All three checks run before any assignment, so a rejected call leaves the address
			// and the current sign-in state unchanged.
			if(addr == null)
				throw new ArgumentNullException("addr");
			if(authenticatedUser == null)
				throw new ArgumentNullException("authenticatedUser");
			// An empty token is rejected too, with ArgumentNullException, because IsSignedIn would
			// count an empty token as signed out.
			if(string.IsNullOrEmpty(authenticationToken))
				throw new ArgumentNullException("authenticationToken");
			// addr may be this same instance, in which case these copies change nothing. Values
			// pass through the setters, so null strings become empty and a negative port becomes
			// 0.
			this.IPAddress = addr.IPAddress;
			this.Port = addr.Port;
			this.UserName = addr.UserName;
			this.Password = addr.Password;
			// User and token are stored before the notification so that handlers calling
			// IsSignedIn() already see true.
			this.AuthenticatedUser = authenticatedUser;
			this.AuthenticationToken = authenticationToken;
			// Fires on every call, even when already signed in, so listeners can receive repeated
			// true notifications.
			this.NotifyOnSignInOutChange(true);
		}

		/// <summary>
		/// Records a sign out.
		/// </summary>
		public void RecordSignOut()
		{
			// Only the session is cleared. Address, port, user name and password are kept so the
			// same instance can sign in again.
			this.AuthenticatedUser = null;
			this.AuthenticationToken = "";
			// Notifies false even if the instance was not signed in before.
			this.NotifyOnSignInOutChange(false);
		}

		/// <summary>
		/// Indicates whether the manager is currently signed in.
		/// </summary>
		/// <returns>Returns TRUE if signed in, FALSE otherwise.</returns>
		public bool IsSignedIn()
		{
			// Requires both a user and a non-empty token. A null token left by deserialization
			// counts as signed out.
			return this.AuthenticatedUser != null && (!string.IsNullOrEmpty(this.AuthenticationToken));
		}

		/// <summary>
		/// Creates a new, empty instance of a server address.
		/// </summary>
		public IWSServerAddress()
		{
		}

		/// <summary>
		/// Creates a new instance of a server address, initialized to point to a specific port on a specific computer.
		/// </summary>
		/// <param name="ipAddress">IP Address part of the address</param>
		/// <param name="port">Port of the address</param>
		public IWSServerAddress(string ipAddress, int port)
		{
			// Members not passed in keep their defaults: empty user name and empty password.
			this.IPAddress = ipAddress;
			this.Port = port;
		}

		/// <summary>
		/// Creates a new instance of a server address, initialized to point to a specific port on a specific computer,
		/// for a specific user.
		/// </summary>
		/// <param name="ipAddress">IP Address part of the address</param>
		/// <param name="port">Port of the address</param>
		/// <param name="userName">User name to sign in with</param>
		public IWSServerAddress(string ipAddress, int port, string userName)
		{
			// The password stays empty.
			this.IPAddress = ipAddress;
			this.Port = port;
			this.UserName = userName;
		}

		/// <summary>
		/// Creates a new instance of a server address, initialized to point to a specific port on a specific computer,
		/// for a specific user, with a specific password.
		/// </summary>
		/// <param name="ipAddress">IP Address part of the address</param>
		/// <param name="port">Port of the address</param>
		/// <param name="userName">User name to sign in with</param>
		/// <param name="password">Password to sign in with</param>
		public IWSServerAddress(string ipAddress, int port, string userName, string password)
		{
			// Each value goes through its setter, so null strings become empty and a negative port
			// becomes 0.
			this.IPAddress = ipAddress;
			this.Port = port;
			this.UserName = userName;
			this.Password = password;
		}

		/// <summary>
		/// Returns the full end point address for connection onto the management service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_Management() { return SvcEP_Management(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the Sign In service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_SignIn() { return SvcEP_SignIn(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the ChangeLog service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_ChangeLog() { return SvcEP_ChangeLog(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the Employee service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_Employee() { return SvcEP_Employee(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the Customer service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_Customer() { return SvcEP_Customer(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the License service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_License() { return SvcEP_License(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the OMSLicense service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_OMSLicense() { return SvcEP_OMSLicense(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the OMSLicense service, version 2, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_OMSLicenseV2() { return SvcEP_OMSLicenseV2(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the DriverLicense service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_DriverLicense() { return SvcEP_DriverLicense(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the LicenseRequestHistory service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_LicenseRequestHistory() { return SvcEP_LicenseRequestHistory(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the Notice service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_Notice() { return SvcEP_Notice(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the Upgrade service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_Upgrade() { return SvcEP_Upgrade(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the DownloadableFile service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_DownloadableFile() { return SvcEP_DownloadableFile(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the Agent service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_Agent() { return SvcEP_Agent(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "Sign In" service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_VideoMetadata_SignIn() { return SvcEP_VideoMetadata_SignIn(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "ChangeLog" service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_VideoMetadata_ChangeLog() { return SvcEP_VideoMetadata_ChangeLog(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "Management" service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_VideoMetadata_Management() { return SvcEP_VideoMetadata_Management(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "Genre" service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_VideoMetadata_Genre() { return SvcEP_VideoMetadata_Genre(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "Participant" service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_VideoMetadata_Participant() { return SvcEP_VideoMetadata_Participant(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "Series" service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_VideoMetadata_Series() { return SvcEP_VideoMetadata_Series(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "Program" service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_VideoMetadata_Program() { return SvcEP_VideoMetadata_Program(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "Cut" service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_VideoMetadata_Cut() { return SvcEP_VideoMetadata_Cut(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "Medium" service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_VideoMetadata_Medium() { return SvcEP_VideoMetadata_Medium(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "L1Disc" service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_VideoMetadata_L1Disc() { return SvcEP_VideoMetadata_L1Disc(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "MediumID" service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_VideoMetadata_MediumID() { return SvcEP_VideoMetadata_MediumID(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "L1DiscID" service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_VideoMetadata_L1DiscID() { return SvcEP_VideoMetadata_L1DiscID(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "ToImport" service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_VideoMetadata_ToImport() { return SvcEP_VideoMetadata_ToImport(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "Identify" service, taking the IP address and port from this object.
		/// </summary>
		/// <returns>URI of the service</returns>
		public EndpointAddress SvcEP_VideoMetadata_Identify() { return SvcEP_VideoMetadata_Identify(this.IPAddress, this.Port); }

		/// <summary>
		/// Returns the full end point address for connection onto the management service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_Management(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/license/management/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the Sign In service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_SignIn(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/license/signin/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the ChangeLog service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_ChangeLog(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/license/changelog/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the Employee service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_Employee(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/license/employee/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the Customer service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_Customer(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/license/customer/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the License service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_License(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/license/license/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the OMSLicense service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_OMSLicense(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/license/omslicense/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the OMSLicense service, version 2, on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_OMSLicenseV2(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/license/omslicensev2/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the DriverLicense service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_DriverLicense(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/license/driverlicense/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the LicenseRequestHistory service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_LicenseRequestHistory(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/license/licenserequesthistory/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the Notice service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_Notice(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/license/notice/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the Upgrade service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_Upgrade(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/license/upgrade/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the DownloadableFile service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_DownloadableFile(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/license/download/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the Agent service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_Agent(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/license/agent/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "Sign In" service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_VideoMetadata_SignIn(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/metadata/video/signin/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "ChangeLog" service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_VideoMetadata_ChangeLog(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/metadata/video/changelog/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "Management" service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_VideoMetadata_Management(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/metadata/video/management/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "Genre" service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_VideoMetadata_Genre(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/metadata/video/genre/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "Participant" service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_VideoMetadata_Participant(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/metadata/video/participant/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "Series" service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_VideoMetadata_Series(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/metadata/video/series/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "Program" service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_VideoMetadata_Program(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/metadata/video/program/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "Cut" service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_VideoMetadata_Cut(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/metadata/video/cut/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "Medium" service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_VideoMetadata_Medium(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/metadata/video/medium/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "L1Disc" service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_VideoMetadata_L1Disc(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/metadata/video/l1disc/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "MediumID" service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_VideoMetadata_MediumID(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/metadata/video/mediumid/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "L1DiscID" service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_VideoMetadata_L1DiscID(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/metadata/video/l1discid/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "ToImport" service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_VideoMetadata_ToImport(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/metadata/video/toimport/"); }

		/// <summary>
		/// Returns the full end point address for connection onto the video metadata "Identify" service on a specified address.
		/// </summary>
		/// <param name="ipAddress">IP address of the server</param>
		/// <param name="port">Port of the server</param>
		/// <returns>URI of the service</returns>
		public static EndpointAddress SvcEP_VideoMetadata_Identify(string ipAddress, int port) { return new EndpointAddress("http://" + ipAddress + ":" + port + "/iws/metadata/video/identify/"); }

		/// <summary>
		/// Gets the generic binding to use when accessing an IWS service.
		/// </summary>
		/// <returns>Binding to use</returns>
		public static BasicHttpBinding Binding()
		{
			BasicHttpBinding result = new BasicHttpBinding();
			// Text is also the BasicHttpBinding default. The service side must use the same
			// encoding.
			result.MessageEncoding = WSMessageEncoding.Text;
			// Raised from the 65,536-byte default to 1,000,000 bytes (about 976 KB). Larger
			// replies fail with a quota exception instead of being read.
			result.MaxReceivedMessageSize = 1000000;
			// Reader quotas are raised as well, from defaults of 16,384 array elements and 8,192
			// string characters. Without this, a message within MaxReceivedMessageSize could still
			// fail on a single long array or string.
			result.ReaderQuotas.MaxArrayLength = 1000000;
			result.ReaderQuotas.MaxStringContentLength = 1000000;
			return result;
		}
	}
}
