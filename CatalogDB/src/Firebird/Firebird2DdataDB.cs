/*
 * Provides the Firebird implementation of the catalog data access base class, with one cached
 * instance per catalog string handed out by GetInstance. The connection string is chosen in order:
 * a database file found beside the assembly's parent folders opens through the embedded server;
 * otherwise registry values under the catalog version subkey choose embedded or remote server
 * settings. InitBeforeCreateDbConnection hooks assembly resolution so the Firebird client DLL can
 * be found in local folders or a registry-configured path when it is first loaded. The create
 * methods wrap provider errors in CatalogDbException, and commands bind to the base class
 * connection m_conn.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.IO;
using Microsoft.Win32;
using CatalogDB.Database;
using Interface2D;
using System.Reflection;
using FirebirdSql.Data.FirebirdClient;


namespace CatalogDB.Firebird
{
    internal sealed class Firebird2DdataDB : CustomPart2DdataDB
    {

        /// <summary>
        /// ServerType values written into the connection strings: '0' in the remote server form,
        /// '1' in the embedded form.
        /// </summary>
        const char REAL_SERVER = '0';
        const char EMBEDDED_SERVER = '1';
        const string DB_DIRECTORY = "database";
        const string DB_FILENAME = "DRALAVIK2DCATALOG2020.FDB";

        /// <summary>
        /// Process-wide cache keyed by catalog string; GetInstance adds one entry per new key and
        /// nothing removes entries.
        /// </summary>
        static Dictionary<String, Firebird2DdataDB> m_dicInstances = new Dictionary<string, Firebird2DdataDB>();

        /// <summary>
        /// Stays null until DatabaseFile first runs, then holds the chosen path even if that file
        /// does not exist.
        /// </summary>
        FileInfo dbfile;

        /// <summary>
        /// constructor
        /// </summary>
        Firebird2DdataDB(String CurrentCatalog)
            : base(CurrentCatalog)
        {
        }



        /// <summary>
        /// get the shared instance for a catalog
        /// </summary>
        public static CustomPart2DdataDB GetInstance(String CurrentCatalog)
        {
            Firebird2DdataDB oInstance = null;

            // A repeated key returns the stored object, so Command's calls with "2020" both reach
            // the same instance.
            if (m_dicInstances.ContainsKey(CurrentCatalog)) // instance for this catalog already exists?
            {
                oInstance = m_dicInstances[CurrentCatalog];
            }
            else
            {
                oInstance = new Firebird2DdataDB(CurrentCatalog);

                m_dicInstances.Add(CurrentCatalog, oInstance);
            }

            return oInstance;
        }

        /// <summary>
        /// get order_by_TypNr
        /// </summary>
        public override String order_by_TypNr
        {
            // Positional ordering: sorts on the first column of the select list.
            get
            {
                //Firebird syntax
                return "order by 1";
            }
        }



        string ServerConnectionString(string User, string Password, string Database, string DataSource, String Port)
        {
            // Fixed pool and protocol settings for remote connections: dialect 3, charset NONE,
            // empty role, pool of 0 to 50 connections, packet size 8192.
            int dialect = 3;
            string charset = "NONE";
            string role = "";
            int connLife = 15;
            bool pooling = true;
            int minConn = 0;
            int maxConn = 50;
            int packetSize = 8192;

            return String.Format(
                "User={0};Password={1};Database={2};DataSource={3};Port={4};Dialect={5};Charset={6};Role={7};Connection lifetime={8};Pooling={9};MinPoolSize={10};MaxPoolSize={11};Packet Size={12};ServerType={13}",
                User, Password, Database, DataSource, Port, dialect, charset, role, connLife, pooling, minConn, maxConn, packetSize, REAL_SERVER);
        }

        /// <summary>
        /// The embedded form carries only credentials, database path, dialect 3 and the embedded
        /// ServerType.
        /// </summary>
        string EmbeddedServerConnectionString(string User, string Password, string Database)
        {
            return String.Format(
                "User={0};Password={1};Database={2};Dialect=3;ServerType={3}",
                User, Password, Database, EMBEDDED_SERVER);
        }




        System.Reflection.Assembly AssemblyResolveEventHandler4FB(object sender, ResolveEventArgs args)
        {
            // Reduces the full display name to its simple name; a request matching the Firebird
            // client by simple or full name, ignoring case, goes on, and any other returns null so
            // resolution continues elsewhere.
            string name = new System.Reflection.AssemblyName(args.Name).Name;
            if ((name.ToUpper() != ("firebirdsql.data.firebirdclient".ToUpper())) && (args.Name.ToUpper() != "firebirdsql.data.firebirdclient".ToUpper()))
                return null;

            // First probe: a "firebird" folder beside the directory that holds this assembly.
            FileInfo m_path_to_this_assy = new FileInfo(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            FileInfo firebird_path = new FileInfo(System.IO.Path.Combine(m_path_to_this_assy.Directory.Parent.FullName, "firebird", name + ".dll"));
            if (firebird_path.Exists)
                return Assembly.LoadFrom(firebird_path.FullName);

            // Second probe: a Win64 or Win32 subfolder, picked by process bitness, under this
            // assembly's own directory.
            firebird_path = new FileInfo(System.IO.Path.Combine(m_path_to_this_assy.Directory.FullName, Environment.Is64BitProcess ? "Win64" : "Win32", "firebird", name + ".dll"));
            if (firebird_path.Exists)
                return Assembly.LoadFrom(firebird_path.FullName);

            // Last resort is a registry folder path; a missing key or folder throws, but a missing
            // DLL in an existing folder returns null.
            RegistryKey regkey = Registry.LocalMachine;
            regkey = regkey.OpenSubKey(ROOT_CATALOG_KEY);
            if (regkey == null) throw new Exception("Registry key \"SOFTWARE\\DRALAVIK\\2DCatalog\" not found");

            string sPathToDlls = (string)regkey.GetValue("Firebird Dll Path");
            if (!System.IO.Directory.Exists(sPathToDlls))
                throw new Exception(String.Format("AssemblyResolveEventHandler4FB: Sub folder path \"{0}\" doesn't exist!", sPathToDlls));

            string pathToFireBirdDll = System.IO.Path.Combine(sPathToDlls, name + ".dll");
            if (!File.Exists(pathToFireBirdDll)) return null;
            return System.Reflection.Assembly.LoadFrom(pathToFireBirdDll);
        }

        public override void InitBeforeCreateDbConnection()
        {
            // AssemblyResolve fires only after normal probing fails, so the handler must be
            // attached before the first Firebird type loads.
            AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolveEventHandler4FB;
        }

        FileInfo DatabaseFile
        {
            get
            {
                // Looks for the database under the assembly's parent directory, then its
                // grandparent; if neither exists, the grandparent path stays cached and Exists
                // reports false.
                if (dbfile == null)
                {
                    FileInfo m_path_to_this_assy = new FileInfo(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
                    dbfile = new FileInfo(System.IO.Path.Combine(m_path_to_this_assy.Directory.Parent.FullName, DB_DIRECTORY, DB_FILENAME));
                    if (!dbfile.Exists)
                    {
                        dbfile = new FileInfo(System.IO.Path.Combine(m_path_to_this_assy.Directory.Parent.Parent.FullName, DB_DIRECTORY, DB_FILENAME));
                    }
                }

                return dbfile;
            }


        }


        bool EmbeddedDatabaseFileExists
        {
            get
            {
                return DatabaseFile != null && DatabaseFile.Exists;
            }
        }

        string ConnectionString
        {
            //Firebird syntax
            get
            {
                // A local database file takes precedence over every registry setting.
                if (EmbeddedDatabaseFileExists)
                {
                    return EmbeddedServerConnectionString("SYSDBA", "masterkey", DatabaseFile.FullName);
                }

                String DataSource = String.Empty;
                String User = String.Empty;
                String Password = String.Empty;
                String Database = String.Empty;
                String Port = String.Empty;
                String ServerName = String.Empty;

                Boolean bEmbeddedServer = false;

                // Settings live under the root key plus the catalog version.
                String subKey = ROOT_CATALOG_KEY + '\\' + CatalogVersion;
                RegistryKey regkey = Registry.LocalMachine.OpenSubKey(subKey, false);

                // Any failure here, such as a missing subkey or value, is swallowed, leaving empty
                // strings and the remote server path.
                try
                {
                    User = (string)regkey.GetValue(USER_REG_VALUE_NAME);
                    Password = (string)regkey.GetValue(Password_REG_VALUE_NAME);
                    Database = (string)regkey.GetValue(Database_REG_VALUE_NAME);

                    // The flag is read as an integer; any value above zero selects the embedded
                    // server with the registry Database path.
                    bEmbeddedServer = ((Int32)regkey.GetValue(IsEmbeddedServer_REG_VALUE_NAME) > 0);
                }
                catch { }


                String conStr = String.Empty;

                if (bEmbeddedServer)
                {
                    conStr = EmbeddedServerConnectionString(User, Password, Database);
                }
                else
                {
                    try
                    {
                        // The registry server name becomes the DataSource; if this fails too, the
                        // empty string below is returned.
                        ServerName = (string)regkey.GetValue(ServerName_REG_VALUE_NAME);
                        Port = (string)regkey.GetValue(Port_REG_VALUE_NAME);

                        conStr = ServerConnectionString(User, Password, Database, ServerName, Port);
                    }
                    catch { }
                }

                return conStr;
            }
        }

        /// <summary>
        /// create database connection
        /// </summary>
        public override DbConnection CreateDbConnection()
        {
            // Provider errors surface as CatalogDbException, whose Message adds the "Catalog
            // database error" prefix.
            try
            {
                return new FbConnection(ConnectionString);
            }
            catch (Exception e)
            {
                throw new CatalogDbException(e.Message, e);
            }
        }

        /// <summary>
        /// create database command
        /// </summary>
        /// <param name="strSQL"> string with single sql statement </param>
        public override DbCommand CreateDbCommandObject(string strSQL)
        {
            try
            {
                // The command uses the base class connection; the as cast gives null if m_conn is
                // not an FbConnection.
                return new FbCommand()
                {
                    CommandText = strSQL,
                    Connection = m_conn as FbConnection
                };
            }
            catch (Exception e)
            {
                throw new CatalogDbException(e.Message, e);
            }
        }

        /// <summary>
        /// create database adapter
        /// </summary>
        public override DbDataAdapter InternalCreateDataAdapter()
        {
            try
            {
                return new FbDataAdapter();
            }
            catch (Exception e)
            {
                throw new CatalogDbException(e.Message, e);
            }
        }

    }
}
