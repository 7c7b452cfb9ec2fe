/*
 * Holds each keyword of a SQL Server style connection string in its own field, builds a connection
 * string from those fields, and fills them back in from a string. The constructor calls Declare,
 * which sets every field to its "unset" marker: an empty string, 0, or the None member of its
 * enum. ToString walks the fields in a fixed order and skips every unset one. For groups of alias
 * keywords such as Data Source, Server and Addr it writes only the first one that is set. Parse
 * splits a string on ';' and the first '=' and assigns each recognized keyword, so repeated calls
 * add to and overwrite earlier values rather than starting from scratch.
 */
#pragma warning disable 1591
using System;
using System.IO;
using System.Text;

namespace System.Data.SqlClient {
    /// <summary>
    /// Mutable container for connection string keywords. It holds no handles or streams; the
    /// IDisposable members only manage finalization, and nothing here connects to a server.
    /// </summary>
    public class ConnectionInfo : IDisposable {	

		
		#region PRIVATES

		/// <summary>
		/// Every string field uses either an empty string or null as "not set", because ToString
		/// treats both the same way and leaves that keyword out.
		/// </summary>
		private string  P_ApplicationName;
		private string  P_AttachDBFilename;
		private string  P_extendedproperties;
		private string  P_InitialFileName;
		/// <summary>
		/// ConnectTimeout and ConnectionTimeout are alternative spellings. ToString writes
		/// ConnectTimeout if it is non-zero and otherwise ConnectionTimeout, never both.
		/// </summary>
		private int     P_ConnectTimeout;
		private int     P_ConnectionTimeout;
		private string  P_CurrentLanguage;
		private string  P_DataSource;
		private string  P_Server;
		private string  P_Address;
		private string  P_Addr;
		private string  P_NetworkAddress;
		/// <summary>
		/// Each enum-typed field starts at None, which ToString reads as "leave this keyword out".
		/// Any other member is written with its own spelling, such as true or yes.
		/// </summary>
		private ConnectionInfo.EncryptArguments     P_Encrypt;
		private string  P_InitialCatalog;
		private string  P_Database;
		private ConnectionInfo.IntegratedSecurityArguments  P_IntegratedSecurity;
		/// <summary>
		/// Trusted_Connection reuses the IntegratedSecurityArguments enum and is written only when
		/// IntegratedSecurity is None.
		/// </summary>
		private ConnectionInfo.IntegratedSecurityArguments  P_Trusted_Connection;
		private string  P_NetworkLibrary;
		private string  P_Net;
		/// <summary>
		/// A long because Parse reads it with Int64.Parse. ToString omits it only when it is
		/// exactly 0, so a negative value is still written out.
		/// </summary>
		private long    P_PacketSize;
		/// <summary>
		/// Password and Pwd are aliases. When both are set, ToString writes only Password, and Pwd
		/// survives only on the object itself.
		/// </summary>
		private string  P_Password;
		private string  P_Pwd;
		private ConnectionInfo.PersistSecurityInfoArguments P_PersistSecurityInfo;
		private string  P_UserID;
		private string  P_Uid; 
		private string  P_WorkstationID;
		private int     P_ConnectionLifetime;
		private ConnectionInfo.ConnectionResetArguments     P_ConnectionReset;
		private ConnectionInfo.EnlistArguments              P_Enlist;
		private int     P_MaxPoolSize;
		private int     P_MinPoolSize;
		private ConnectionInfo.PoolingArguments             P_Pooling;

		#endregion

		#region PROPERTIES

		public string ApplicationName { get { return P_ApplicationName; } set { P_ApplicationName = value; } }
		public string AttachDBFilename { get { return P_AttachDBFilename; } set { P_AttachDBFilename = value; } } 
		public string extendedproperties { get { return P_extendedproperties; } set { P_extendedproperties = value; } }
		public string InitialFileName { get { return P_InitialFileName; } set { P_InitialFileName = value; } }
		public int ConnectTimeout { get { return P_ConnectTimeout; } set { P_ConnectTimeout = value; } }
		public int ConnectionTimeout { get { return P_ConnectionTimeout; } set { P_ConnectionTimeout = value; } }
		public string CurrentLanguage { get { return P_CurrentLanguage; } set { P_CurrentLanguage = value; } }
		public string DataSource { get { return P_DataSource; } set { P_DataSource = value; } }
		public string Server { get { return P_Server; } set { P_Server = value; } }
		public string Address { get { return P_Address; } set { P_Address = value; } }
		public string Addr { get { return P_Addr; } set { P_Addr = value; } }
		public string NetworkAddress { get { return P_NetworkAddress; } set { P_NetworkAddress = value; } }
		public ConnectionInfo.EncryptArguments Encrypt { get { return P_Encrypt; } set { P_Encrypt = value; } }
		public string InitialCatalog { get { return P_InitialCatalog; } set { P_InitialCatalog = value; } }
		public string Database { get { return P_Database; } set { P_Database = value; } }
		public ConnectionInfo.IntegratedSecurityArguments IntegratedSecurity { get { return P_IntegratedSecurity; } set { P_IntegratedSecurity = value; } }
		public ConnectionInfo.IntegratedSecurityArguments Trusted_Connection { get { return P_Trusted_Connection; } set { P_Trusted_Connection = value; } }
		public string NetworkLibrary { get { return P_NetworkLibrary; } set { P_NetworkLibrary = value; } }
		public string Net { get { return P_Net; } set { P_Net = value; } }
		public long PacketSize { get { return P_PacketSize; } set { P_PacketSize = value; } }
		public string Password { get { return P_Password; } set { P_Password = value; } }
		public string Pwd { get { return P_Pwd; } set { P_Pwd = value; } }
		public ConnectionInfo.PersistSecurityInfoArguments PersistSecurityInfo { get { return P_PersistSecurityInfo; } set { P_PersistSecurityInfo = value; } }
		public string UserID { get { return P_UserID; } set { P_UserID = value; } }
		public string Uid { get { return P_Uid; } set { P_Uid = value; } }
		public string WorkstationID { get { return P_WorkstationID; } set { P_WorkstationID = value; } }
		public int ConnectionLifetime { get { return P_ConnectionLifetime; } set { P_ConnectionLifetime = value; } }
		public ConnectionInfo.ConnectionResetArguments ConnectionReset { get { return P_ConnectionReset; } set { P_ConnectionReset = value; } }
		public ConnectionInfo.EnlistArguments Enlist { get { return P_Enlist; } set { P_Enlist = value; } }
		public int MaxPoolSize { get { return P_MaxPoolSize; } set { P_MaxPoolSize = value; } }
		public int MinPoolSize { get { return P_MinPoolSize; } set { P_MinPoolSize = value; } }
		public ConnectionInfo.PoolingArguments Pooling { get { return P_Pooling; } set { P_Pooling = value; } }
		
		#endregion

		#region CONSTRUCTOR-DESTRUCTOR

		/// <summary>
		/// Declare must run before anything else so that every string field starts as an empty
		/// string instead of null and every enum field starts at None.
		/// </summary>
		public ConnectionInfo() {			
			Declare();
		} // ConnectionInfo
		
		/// <summary>
		/// Frees no resources. Its only effect is GC.SuppressFinalize, which stops the finalizer
		/// below from running once Dispose has been called explicitly.
		/// </summary>
		public void Dispose() {
			GC.SuppressFinalize(this);
		} // Dispose()

		/// <summary>
		/// Runs only when Dispose was never called, and just calls Dispose. It has no other
		/// cleanup.
		/// </summary>
		~ConnectionInfo() {
			Dispose();
		} // ~ConnectionInfo()
		
		#endregion

		#region FUNCTIONS

		/// <summary>
		/// Builds the connection string by appending one "Key=value;" segment per set field in a
		/// fixed order. Within each alias group, the first member that is set wins. For example,
		/// ApplicationName "App", Server "srv", Database "db" and IntegratedSecurity SSPI give
		/// "Application Name=App;Server=srv;Database=db;Integrated Security=sspi;". Values are
		/// copied exactly as stored, with no quoting. Any exception makes the method return an
		/// empty string instead of a partial result.
		/// </summary>
		public override string ToString() {

			// http://www.connectionstrings.com/?carrier=sqlserver

			StringBuilder SrcBld;
			// One slot per possible segment. Slots for alias groups are all computed before the
			// if/else chain picks the single one to append.
			string P1,P2,P3,P4,P5,P6,P7,P8,P9,P10,P11,P12,P13,P14,P15,P16,P17,P18,P19,P20,
				P21,P22,P23,P24,P25,P26,P27,P28,P29,P30,P31,P32 ; 
			string FullString;
			
			try {
				SrcBld = new StringBuilder();

				P1 = string.Empty;
				P2 = string.Empty;
				P3 = string.Empty;
				P4 = string.Empty;
				P5 = string.Empty;
				P6 = string.Empty;
				P7 = string.Empty;
				P8 = string.Empty;
				P9 = string.Empty;
				P10 = string.Empty;
				P11 = string.Empty;
				P12 = string.Empty;
				P13 = string.Empty;
				P14 = string.Empty;
				P15 = string.Empty;
				P16 = string.Empty;
				P17 = string.Empty;
				P18 = string.Empty;
				P19 = string.Empty;
				P20 = string.Empty;
				P21 = string.Empty;
				P22 = string.Empty;
				P23 = string.Empty;
				P24 = string.Empty;
				P25 = string.Empty;
				P26 = string.Empty;
				P27 = string.Empty;
				P28 = string.Empty;
				P29 = string.Empty;
				P30 = string.Empty;
				P31 = string.Empty;
				P32 = string.Empty;
				
				// Each string segment is built only when its value is neither empty nor null, so
				// an unset value adds nothing, not even a separator.
				P1  = ( this.ApplicationName == "" || this.ApplicationName == null ? "" : "Application Name=" + this.ApplicationName + ";" );
				
				SrcBld.Append ( P1 );
				
				// AttachDBFilename, extended properties and Initial File Name form a single group.
				// Only the first non-empty one, in this order, is appended.
				P2  = ( this.AttachDBFilename == "" || this.AttachDBFilename == null ? "" : "AttachDBFilename=" + this.AttachDBFilename + ";" );
				P3  = ( this.extendedproperties == "" || this.extendedproperties == null ? "" : "extended properties=" + this.extendedproperties + ";" );
				P4  = ( this.InitialFileName == "" || this.InitialFileName == null ? "" : "Initial File Name=" + this.InitialFileName + ";" );
				
				if ( P2 != string.Empty ) {
					SrcBld.Append ( P2 );				
				} else if ( P3 != string.Empty ) {
					SrcBld.Append ( P3 );				
				} else if ( P4 != string.Empty ) {
					SrcBld.Append ( P4 );				
				}

				// Numeric keywords use 0 as unset. A timeout of 0 therefore cannot be written out,
				// and the next alias is tried instead.
				P5  = ( this.ConnectTimeout == 0 ? "" : "Connect Timeout=" + this.ConnectTimeout.ToString() + ";" );
				P6  = ( this.ConnectionTimeout == 0 ? "" : "Connection Timeout=" + this.ConnectionTimeout.ToString() + ";" );
				
				if ( P5 != string.Empty ) {
					SrcBld.Append ( P5 );				
				} else if ( P6 != string.Empty ) {
					SrcBld.Append ( P6 );				
				}
				
				P7  = ( this.CurrentLanguage == "" || this.CurrentLanguage == null ? "" : "Current Language=" + this.CurrentLanguage + ";" );
				
				SrcBld.Append ( P7 );
				
				// Five aliases for the server. If DataSource is "a" and Server is "b", only "Data
				// Source=a;" is written, and Server is dropped from the output.
				P8  = ( this.DataSource == "" || this.DataSource == null ? "" : "Data Source=" + this.DataSource + ";" );
				P9  = ( this.Server == "" || this.Server == null ? "" : "Server=" + this.Server + ";" );
				P10 = ( this.Address == "" || this.Address == null ? "" : "Address=" + this.Address + ";" );
				P11 = ( this.Addr == "" || this.Addr == null ? "" : "Addr=" + this.Addr + ";" );
				P12 = ( this.NetworkAddress == "" || this.NetworkAddress == null ? "" : "Network Address=" + this.NetworkAddress + ";" );
				
				if ( P8 != string.Empty ) {
					SrcBld.Append ( P8 );				
				} else if ( P9 != string.Empty ) {
					SrcBld.Append ( P9 );				
				} else if ( P10 != string.Empty ) {
					SrcBld.Append ( P10 );				
				} else if ( P11 != string.Empty ) {
					SrcBld.Append ( P11 );				
				} else if ( P12 != string.Empty ) {
					SrcBld.Append ( P12 );				
				}
				
				P13 = string.Empty;
				
				// The None check and the default branch both give an empty segment, so a value
				// outside the enum's named members is also left out.
				if ( this.Encrypt == ConnectionInfo.EncryptArguments.None ) {
					P13 = string.Empty;
				} else {
					switch ( this.Encrypt ) {
						case ConnectionInfo.EncryptArguments.True: P13 = "Encrypt=true;"; break; 
						case ConnectionInfo.EncryptArguments.False: P13 = "Encrypt=false;"; break; 
						case ConnectionInfo.EncryptArguments.Yes: P13 = "Encrypt=yes;"; break; 
						case ConnectionInfo.EncryptArguments.No: P13 = "Encrypt=no;"; break; 
						default: P13 = string.Empty; break;
					}
				} 
				
				SrcBld.Append ( P13 );
				
				P14 = ( this.InitialCatalog == "" || this.InitialCatalog == null ? "" : "Initial Catalog=" + this.InitialCatalog + ";" );
				P15 = ( this.Database == "" || this.Database == null ? "" : "Database=" + this.Database + ";" );
				
				// Initial Catalog takes precedence over Database when both are set.
				if ( P14 != string.Empty ) {
					SrcBld.Append ( P14 );				
				} else if ( P15 != string.Empty ) {
					SrcBld.Append ( P15 );				
				}
				
				P16 = string.Empty;
				
				// Integrated Security is computed first and wins over Trusted_Connection in the
				// choice made below.
				if ( this.IntegratedSecurity == ConnectionInfo.IntegratedSecurityArguments.None ) {
					P16 = string.Empty;
				} else {
					switch ( this.IntegratedSecurity ) {
						case ConnectionInfo.IntegratedSecurityArguments.True: P16 = "Integrated Security=true;"; break; 
						case ConnectionInfo.IntegratedSecurityArguments.False: P16 = "Integrated Security=false;"; break; 
						case ConnectionInfo.IntegratedSecurityArguments.Yes: P16 = "Integrated Security=yes;"; break; 
						case ConnectionInfo.IntegratedSecurityArguments.No: P16 = "Integrated Security=no;"; break; 
						case ConnectionInfo.IntegratedSecurityArguments.SSPI: P16 = "Integrated Security=sspi;"; break; 
						default: P16 = string.Empty; break;
					}
				} 
				
				P17 = string.Empty;
				
				if ( this.Trusted_Connection == ConnectionInfo.IntegratedSecurityArguments.None ) {
					P17 = string.Empty;
				} else {
					switch ( this.Trusted_Connection ) {
						case ConnectionInfo.IntegratedSecurityArguments.True: P17 = "Trusted_Connection=true;"; break; 
						case ConnectionInfo.IntegratedSecurityArguments.False: P17 =	"Trusted_Connection=false;"; break; 
						case ConnectionInfo.IntegratedSecurityArguments.Yes: P17 = "Trusted_Connection=yes;"; break; 
						case ConnectionInfo.IntegratedSecurityArguments.No: P17 = "Trusted_Connection=no;"; break; 
						case ConnectionInfo.IntegratedSecurityArguments.SSPI: P17 = "Trusted_Connection=sspi;"; break; 
						default: P17 = string.Empty; break;
					}
				} 
				
				// Only one of the two security keywords reaches the output. For example,
				// IntegratedSecurity No plus Trusted_Connection Yes gives just "Integrated
				// Security=no;".
				if ( P16 != string.Empty ) {
					SrcBld.Append ( P16 );				
				} else if ( P17 != string.Empty ) {
					SrcBld.Append ( P17 );				
				}

				P18 = ( this.NetworkLibrary == "" || this.NetworkLibrary == null ? "" : "Network Library=" + this.NetworkLibrary + ";" );
				P19 = ( this.Net == "" || this.Net == null ? "" : "Net=" + this.Net + ";" );
				
				if ( P18 != string.Empty ) {
					SrcBld.Append ( P18 );				
				} else if ( P19 != string.Empty ) {
					SrcBld.Append ( P19 );				
				}

				// Only exactly 0 counts as unset. Negative sizes are formatted and appended like
				// any other value.
				P20 = ( this.PacketSize == 0 ? "" : "Packet Size=" + this.PacketSize.ToString() + ";" ); 

				SrcBld.Append ( P20 );

				// The password is written in plain text, exactly as stored. When both aliases are
				// set, Password takes precedence over Pwd.
				P21 = ( this.Password == "" || this.Password == null ? "" : "Password=" + this.Password + ";" );
				P22 = ( this.Pwd == "" || this.Pwd == null ? "" : "Pwd=" + this.Pwd + ";" );
				
				if ( P21 != string.Empty ) {
					SrcBld.Append ( P21 );				
				} else if ( P22 != string.Empty ) {
					SrcBld.Append ( P22 );				
				}

				P23 = string.Empty;
				
				// Persist Security Info has no alias, so it is appended directly after being
				// translated.
				if ( this.PersistSecurityInfo == ConnectionInfo.PersistSecurityInfoArguments.None ) {
					P23 = string.Empty;
				} else {
					switch ( this.PersistSecurityInfo ) {
						case ConnectionInfo.PersistSecurityInfoArguments.True: P23 = "Persist Security Info=true;"; break; 
						case ConnectionInfo.PersistSecurityInfoArguments.False: P23 = "Persist Security Info=false;"; break; 
						case ConnectionInfo.PersistSecurityInfoArguments.Yes: P23 = "Persist Security Info=yes;"; break; 
						case ConnectionInfo.PersistSecurityInfoArguments.No: P23 = "Persist Security Info=no;"; break; 
						default: P23 = string.Empty; break;
					}
				} 
				
				SrcBld.Append ( P23 );
				
				// User ID wins over Uid when both are set.
				P24 = ( this.UserID == "" || this.UserID == null ? "" : "User ID=" + this.UserID + ";" );
				P25 = ( this.Uid == "" || this.Uid == null ? "" : "Uid=" + this.Uid + ";" );
				
				if ( P24 != string.Empty ) {
					SrcBld.Append ( P24 );				
				} else if ( P25 != string.Empty ) {
					SrcBld.Append ( P25 );				
				}

				P26 = ( this.WorkstationID == "" || this.WorkstationID == null ? "" : "Workstation ID=" + this.WorkstationID + ";" );
				
				SrcBld.Append ( P26 );
								
				// Connection Lifetime, Max Pool Size and Min Pool Size each stand alone. Each is
				// appended whenever it is non-zero, with no check that the minimum stays at or
				// below the maximum.
				P27 = ( this.ConnectionLifetime == 0 ? "" : "Connection Lifetime=" + this.ConnectionLifetime.ToString() + ";" );
				
				SrcBld.Append ( P27 );

				P28 = string.Empty;
				
				if ( this.ConnectionReset == ConnectionInfo.ConnectionResetArguments.None ) {
					P28 = string.Empty;
				} else {
					switch ( this.ConnectionReset ) {
						case ConnectionInfo.ConnectionResetArguments.True: P28 = "Connection Reset=true;"; break; 
						case ConnectionInfo.ConnectionResetArguments.False: P28 = "Connection Reset=false;"; break; 
						case ConnectionInfo.ConnectionResetArguments.Yes: P28 = "Connection Reset=yes;"; break; 
						case ConnectionInfo.ConnectionResetArguments.No: P28 = "Connection Reset=no;"; break; 
						default: P28 = string.Empty; break;
					}
				} 
				
				SrcBld.Append ( P28 );
				
				P29 = string.Empty;
				
				if ( this.Enlist == ConnectionInfo.EnlistArguments.None ) {
					P29 = string.Empty;
				} else {
					switch ( this.Enlist ) {
						case ConnectionInfo.EnlistArguments.True: P29 = "Enlist=true;"; break; 
						case ConnectionInfo.EnlistArguments.False: P29 = "Enlist=false;"; break; 
						case ConnectionInfo.EnlistArguments.Yes: P29 = "Enlist=yes;"; break; 
						case ConnectionInfo.EnlistArguments.No: P29 = "Enlist=no;"; break; 
						default: P29 = string.Empty; break;
					}
				} 
				
				SrcBld.Append ( P29 );
				
				P30 = ( this.MaxPoolSize == 0 ? "" : "Max Pool Size=" + this.MaxPoolSize.ToString() + ";" );

				SrcBld.Append ( P30 );

				P31 = ( this.MinPoolSize == 0 ? "" : "Min Pool Size=" + this.MinPoolSize.ToString() + ";" ); 

				SrcBld.Append ( P31 );
				
				P32 = string.Empty;
				
				// Pooling is the last segment, so when it is set the result ends with
				// "Pooling=...;" and its trailing semicolon.
				if ( this.Pooling == ConnectionInfo.PoolingArguments.None ) {
					P32 = string.Empty;
				} else {
					switch ( this.Pooling ) {
						case ConnectionInfo.PoolingArguments.True: P32 = "Pooling=true;"; break; 
						case ConnectionInfo.PoolingArguments.False: P32 = "Pooling=false;"; break; 
						case ConnectionInfo.PoolingArguments.Yes: P32 = "Pooling=yes;"; break; 
						case ConnectionInfo.PoolingArguments.No: P32 = "Pooling=no;"; break; 
						default: P32 = string.Empty; break;
					}
				} 
				
				SrcBld.Append ( P32 );

				// The result always ends with ';' unless it is empty. An empty result means every
				// field is unset.
				FullString = SrcBld.ToString();

			} catch {
				// Any failure while building discards the builder, and the caller gets an empty
				// string.
				FullString = string.Empty;
			}

			return FullString;

		} // ToString

		/// <summary>
		/// Fills properties from a connection string without clearing them first, so keywords
		/// missing from src keep their current values, and a keyword repeated in src ends with its
		/// last value. Unknown keywords are ignored. An Int32.Parse or Int64.Parse failure on a
		/// numeric value is caught silently. Any keywords after it in the string are then not
		/// applied, while those already assigned stay set.
		/// </summary>
		public void Parse ( string src ) {
			
			try { 	
				
				// Null or empty input changes nothing. Otherwise every "==" pair is swapped for a
				// placeholder so it cannot be taken as the key separator. For example, "Pwd==x" is
				// ignored as having no separator, while "a==b=c" gives the key "a==b" and the
				// value "c".
				if ( src != null && src != string.Empty ) {		
					
					                    //Set break Lw==ABC; ==
					src = src.Replace ( "==", "#Equal#" );
								
					// Splitting on ';' comes before any '=' handling, so a value that itself
					// contains ';' is cut at that point. The remainder is treated as a separate
					// segment.
					foreach ( string I in src.Split(';') ) {
						string [] Separated;    
						Separated = I.Split ( new char[] { '=' }, 2 );
						
						// Only the first '=' separates key and value. Segments without one are
						// ignored, including empty segments such as the one after a trailing semicolon.
						if ( Separated.Length == 2 ) {										

							//Set To Original Lw==ABC; ==					
							Separated[0] = Separated[0].Replace ( "#Equal#", "==" );							
							Separated[1] = Separated[1].Replace ( "#Equal#", "==" ); 							
							
							// An empty key or empty value is skipped, so "Server=;" leaves any
							// earlier Server value in place instead of clearing it.
							if ( Separated[0].Length > 0 && Separated[1].Length > 0 ) {
			
								// Keys match regardless of case and surrounding spaces, because
								// they are upper-cased and trimmed. String values are stored
								// untrimmed, so "Server= srv" keeps the leading space.
								switch ( Separated[0].ToUpper().Trim() ) {
								
									case "APPLICATION NAME":
										ApplicationName = Separated[1];
										break; 
								
									case "ATTACHDBFILENAME":
										AttachDBFilename = Separated[1];
										break; 

									case "EXTENDED PROPERTIES":
										extendedproperties = Separated[1];
										break; 

									case "INITIAL FILE NAME":
										InitialFileName = Separated[1];
										break; 
								
									case "CONNECT TIMEOUT":
										// Int32.Parse throws on text such as "15s" or on values
										// beyond the int range. The catch at the end of the method
										// absorbs it, and the segments after this one are not
										// read.
										ConnectTimeout = Int32.Parse ( Separated[1] );
										break; 

									case "CONNECTION TIMEOUT":
										ConnectionTimeout = Int32.Parse ( Separated[1] );
										break; 

									case "CURRENT LANGUAGE":
										CurrentLanguage = Separated[1];
										break; 

									case "DATA SOURCE":
										DataSource = Separated[1];
										break; 

									case "SERVER":
										Server = Separated[1];
										break; 

									case "ADDRESS":
										Address = Separated[1];
										break; 

									case "ADDR":
										Addr = Separated[1];
										break; 

									case "NETWORK ADDRESS":
										NetworkAddress = Separated[1];
										break; 

									case "ENCRYPT": 
										// Flag values are upper-cased and trimmed before matching.
										// Any text other than true, false, yes or no, such as "1",
										// resets the property to None, which ToString then leaves
										// out.
										switch ( Separated[1].ToUpper().Trim() ) {										
											case "TRUE": Encrypt = ConnectionInfo.EncryptArguments.True; break; 
											case "FALSE": Encrypt = ConnectionInfo.EncryptArguments.False; break; 
											case "YES": Encrypt = ConnectionInfo.EncryptArguments.Yes; break; 
											case "NO": Encrypt = ConnectionInfo.EncryptArguments.No; break; 
											default: Encrypt = ConnectionInfo.EncryptArguments.None; break; 
										} 
										break; 

									case "INITIAL CATALOG":
										InitialCatalog = Separated[1];
										break; 

									case "DATABASE":
										Database = Separated[1];
										break; 

									case "INTEGRATED SECURITY":
										switch ( Separated[1].ToUpper().Trim() ) {
											case "TRUE": IntegratedSecurity = ConnectionInfo.IntegratedSecurityArguments.True; break; 
											case "FALSE": IntegratedSecurity = ConnectionInfo.IntegratedSecurityArguments.False; break; 
											case "YES": IntegratedSecurity = ConnectionInfo.IntegratedSecurityArguments.Yes; break; 
											case "NO": IntegratedSecurity = ConnectionInfo.IntegratedSecurityArguments.No; break; 
											case "SSPI": IntegratedSecurity = ConnectionInfo.IntegratedSecurityArguments.SSPI; break; 
											// Only this keyword and Trusted_Connection accept
											// SSPI. Other flag keywords map SSPI to None.
											default: IntegratedSecurity = ConnectionInfo.IntegratedSecurityArguments.None; break; 
										} 
										break; 

									case "TRUSTED_CONNECTION":
										switch ( Separated[1].ToUpper().Trim() ) {
											case "TRUE": Trusted_Connection = ConnectionInfo.IntegratedSecurityArguments.True; break; 
											case "FALSE": Trusted_Connection = ConnectionInfo.IntegratedSecurityArguments.False; break; 
											case "YES": Trusted_Connection = ConnectionInfo.IntegratedSecurityArguments.Yes; break; 
											case "NO": Trusted_Connection = ConnectionInfo.IntegratedSecurityArguments.No; break; 
											case "SSPI": Trusted_Connection = ConnectionInfo.IntegratedSecurityArguments.SSPI; break; 
											default: Trusted_Connection = ConnectionInfo.IntegratedSecurityArguments.None; break; 
										} 
										break; 

									case "NETWORK LIBRARY":
										NetworkLibrary = Separated[1];
										break; 

									case "NET":
										Net = Separated[1];
										break; 

									case "PACKET SIZE":
										// Uses Int64.Parse to match the long field, so larger
										// sizes parse here than for the int keywords.
										PacketSize = Int64.Parse ( Separated[1] );
										break; 

									// Password and Pwd are stored separately. Parsing "Pwd=x"
									// leaves an existing Password unchanged, and ToString still
									// writes that Password.
									case "PASSWORD":
										Password = Separated[1];
										break;
									
									case "PWD":
										Pwd = Separated[1];
										break;

									case "PERSIST SECURITY INFO":
										switch ( Separated[1].ToUpper().Trim() ) {
											case "TRUE": PersistSecurityInfo = ConnectionInfo.PersistSecurityInfoArguments.True; break; 
											case "FALSE": PersistSecurityInfo = ConnectionInfo.PersistSecurityInfoArguments.False; break; 
											case "YES": PersistSecurityInfo = ConnectionInfo.PersistSecurityInfoArguments.Yes; break; 
											case "NO": PersistSecurityInfo = ConnectionInfo.PersistSecurityInfoArguments.No; break; 
											default: PersistSecurityInfo = ConnectionInfo.PersistSecurityInfoArguments.None; break; 
										} 
										break; 

									case "USER ID":
										UserID = Separated[1];
										break; 

									case "UID":
										Uid = Separated[1];
										break; 

									case "WORKSTATION ID":
										WorkstationID = Separated[1];
										break; 

									case "CONNECTION LIFETIME":
										ConnectionLifetime = Int32.Parse ( Separated[1] );
										break; 

									case "CONNECTION RESET":
										switch ( Separated[1].ToUpper().Trim() ) {
											case "TRUE": ConnectionReset = ConnectionInfo.ConnectionResetArguments.True; break; 
											case "FALSE": ConnectionReset = ConnectionInfo.ConnectionResetArguments.False; break; 
											case "YES": ConnectionReset = ConnectionInfo.ConnectionResetArguments.Yes; break; 
											case "NO": ConnectionReset = ConnectionInfo.ConnectionResetArguments.No; break; 
											default: ConnectionReset = ConnectionInfo.ConnectionResetArguments.None; break; 
										} 
										break; 

									case "ENLIST":
										switch ( Separated[1].ToUpper().Trim() ) {
											case "TRUE": Enlist = ConnectionInfo.EnlistArguments.True; break; 
											case "FALSE": Enlist = ConnectionInfo.EnlistArguments.False; break; 
											case "YES": Enlist = ConnectionInfo.EnlistArguments.Yes; break; 
											case "NO": Enlist = ConnectionInfo.EnlistArguments.No; break; 
											default: Enlist = ConnectionInfo.EnlistArguments.None; break; 
										} 
										break; 

									case "MAX POOL SIZE":
										MaxPoolSize = Int32.Parse ( Separated[1] );
										break; 

									case "MIN POOL SIZE":
										MinPoolSize = Int32.Parse ( Separated[1] );
										break; 

									case "POOLING":
										switch ( Separated[1].ToUpper().Trim() ) {
											case "TRUE": Pooling = ConnectionInfo.PoolingArguments.True; break; 
											case "FALSE": Pooling = ConnectionInfo.PoolingArguments.False; break; 
											case "YES": Pooling = ConnectionInfo.PoolingArguments.Yes; break; 
											case "NO": Pooling = ConnectionInfo.PoolingArguments.No; break; 
											default: Pooling = ConnectionInfo.PoolingArguments.None; break; 
										} 
										break; 
																
								} 
							} 
						}
					}
				}
				
			} catch {	
			} 
		} // Parse		

		#endregion


		#region PRIVATES
		
		/// <summary>
		/// Sets every field to its "unset" marker. The constructor calls it, and only these markers
		/// (empty string, 0, None) make ToString skip a keyword.
		/// </summary>
		private void Declare() {			
			P_ApplicationName = string.Empty;
			P_AttachDBFilename = string.Empty;
			P_extendedproperties = string.Empty;
			P_InitialFileName = string.Empty;
			P_ConnectTimeout = 0;
			P_ConnectionTimeout = 0;
			P_CurrentLanguage = string.Empty;
			P_DataSource = string.Empty;
			P_Server = string.Empty;
			P_Address = string.Empty;
			P_Addr = string.Empty;
			P_NetworkAddress = string.Empty;
			P_Encrypt = ConnectionInfo.EncryptArguments.None;
			P_InitialCatalog = string.Empty;
			P_Database = string.Empty;
			P_IntegratedSecurity = ConnectionInfo.IntegratedSecurityArguments.None;
			P_Trusted_Connection = ConnectionInfo.IntegratedSecurityArguments.None;
			P_NetworkLibrary = string.Empty;
			P_Net = string.Empty;
			P_PacketSize = 0;
			P_Password = string.Empty;
			P_Pwd = string.Empty;
			P_PersistSecurityInfo = ConnectionInfo.PersistSecurityInfoArguments.None;
			P_UserID = string.Empty;
			P_Uid = string.Empty; 
			P_WorkstationID = string.Empty;
			P_ConnectionLifetime = 0;
			P_ConnectionReset = ConnectionInfo.ConnectionResetArguments.None;
			P_Enlist = ConnectionInfo.EnlistArguments.None;
			P_MaxPoolSize = 0;
			P_MinPoolSize = 0;
			P_Pooling = ConnectionInfo.PoolingArguments.None;

		} // Declare

		#endregion

        #region ENUM

        /// <summary>
        /// In each of these enums, None is 0, the default, and means "not specified". True/False
        /// and Yes/No are kept apart so the spelling read by Parse is written back unchanged by
        /// ToString.
        /// </summary>
        public enum ConnectionResetArguments
        {
            None = 0,
            True = 1,
            False = 2,
            Yes = 3,
            No = 4
        }

        public enum EncryptArguments
        {
            None = 0,
            True = 1,
            False = 2,
            Yes = 3,
            No = 4
        }

        public enum EnlistArguments
        {
            None = 0,
            True = 1,
            False = 2,
            Yes = 3,
            No = 4
        }

        /// <summary>
        /// The only flag enum with an extra SSPI member. It is shared by IntegratedSecurity and
        /// Trusted_Connection.
        /// </summary>
        public enum IntegratedSecurityArguments
        {
            None = 0,
            True = 1,
            False = 2,
            Yes = 3,
            No = 4,
            SSPI = 5
        }

        public enum PersistSecurityInfoArguments
        {
            None = 0,
            True = 1,
            False = 2,
            Yes = 3,
            No = 4
        }

        public enum PoolingArguments
        {
            None = 0,
            True = 1,
            False = 2,
            Yes = 3,
            No = 4
        }

        #endregion


	}
}
