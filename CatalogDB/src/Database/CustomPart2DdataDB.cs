/*
 * Reads a parts catalog from a relational database through provider-neutral ADO.NET types, leaving
 * the concrete connection, command and adapter to subclasses. The protected constructor first
 * calls the subclass's setup hook, then creates and opens the connection kept in m_conn. Every
 * query method depends on that open connection. GetProduct and GetFields build SQL text, run it
 * through CreateDbCommandObject and CreateDbDataReader, and turn the rows into part entries or a
 * field collection. Dispose closes the shared connection.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;
using System.Data;
using Interface2D;

namespace CatalogDB.Database
{
    /// <summary>
    /// Subclasses supply the provider-specific objects, and each instance owns one open connection
    /// until Dispose.
    /// </summary>
    internal abstract class CustomPart2DdataDB : IDisposable
    {
        public const string ROOT_CATALOG_KEY = "SOFTWARE\\DRALAVIK\\2DCatalog";
        public const string USER_REG_VALUE_NAME = "User";
        public const string Password_REG_VALUE_NAME = "Password";
        public const string Database_REG_VALUE_NAME = "Database";
        public const string IsEmbeddedServer_REG_VALUE_NAME = "IsEmbeddedServer";
        public const string ServerName_REG_VALUE_NAME = "ServerName";
        public const string Port_REG_VALUE_NAME = "Port";

        /// <summary>
        /// The protected constructor overwrites this value, so the default only applies when the
        /// private parameterless constructor is used.
        /// </summary>
        private String m_CatalogVersion = "2020";

        /// <summary>
        /// This is null after Dispose and open between construction and Dispose, and the query
        /// methods need it open.
        /// </summary>
        protected internal DbConnection m_conn;

        public String CatalogVersion
        {
            get
            {
                return m_CatalogVersion;
            }
        }

        /// <summary>
        /// get order_by_TypNr
        /// </summary>
        public abstract String order_by_TypNr
        {
            get;
        }

        /// <summary>
        /// create an instance of a database connection
        /// </summary>
        /// <returns> a proper DbConnection object </returns>
        public abstract DbConnection CreateDbConnection();

        /// <summary>
        /// create an instance of a database command
        /// </summary>
        /// <returns> a proper DbCommand object </returns>
        public abstract DbCommand CreateDbCommandObject(string strSQL);

        /// <summary>
        /// create a database adapter
        /// </summary>
        /// <returns> a proper DbDataAdapter object </returns>
        public abstract DbDataAdapter InternalCreateDataAdapter();

        /// <summary>
        /// initiate stuff just before creating a database connection
        /// </summary>
        public abstract void InitBeforeCreateDbConnection();


        /// <summary>
        /// Because this constructor is private, derived classes must chain to the constructor that
        /// takes a catalog version, which opens the connection.
        /// </summary>
        CustomPart2DdataDB()
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="CurrentCatalog"> the catalog version to connect to </param>
        protected internal CustomPart2DdataDB(String CurrentCatalog)
        {
            m_CatalogVersion = CurrentCatalog;

            // This hook and CreateDbConnection run inside the base constructor, before the derived
            // constructor's body, so they can only rely on state set up before that point.
            InitBeforeCreateDbConnection();


            try
            {
                // create the database connection
                m_conn = CreateDbConnection();

                // open the database connection
                m_conn.Open();
            }
            catch (Exception e)
            {
                // Any failure while creating or opening the connection is rethrown as
                // CatalogDbException, keeping the original message and the inner exception.
                throw new CatalogDbException(e.Message, e);
            }
        }

        /// <summary>
        /// call dispose method
        /// </summary>
        public void Dispose()
        {
            if (m_conn != null)
            {
                // close database connection
                m_conn.Close();
                // Clearing the field makes a second Dispose call do nothing.
                m_conn = null;
            }
        }

        /// <summary>
        /// SQL literal for true
        /// </summary>
        public virtual String SqlTrue() { return "1"; }

        /// <summary>
        /// SQL literal for false
        /// </summary>
        public virtual String SqlFalse() { return "0"; }

        /// <summary>
        /// create a database adapter and set the provided DbCommand property
        /// </summary>
        /// <param name="objCommand"> a database command object with a SELECT command </param>
        /// <returns> a database adapter object </returns>
        public DbDataAdapter CreateDataAdapter(DbCommand objCommand)
        {
            DbDataAdapter adapter = InternalCreateDataAdapter();
            // If the subclass returns no adapter, the null is passed straight back to the caller.
            if (adapter != null)
            {
                adapter.SelectCommand = objCommand;
            }
            return adapter;
        }

        /// <summary>
        /// create a database data reader
        /// </summary>
        /// <param name="objCommand"> a database command object with a query command </param>
        /// <returns> a database data reader object </returns>
        public DbDataReader CreateDbDataReader(DbCommand objCommand)
        {
            return objCommand.ExecuteReader();
        }

        Object Value(DbDataReader dr, String key)
        {
            if (dr.IsDBNull(dr.GetOrdinal(key)))
                return 0;
            else
                return dr[key];
        }


        public List<IPartEntry> GetProduct(Int32 tag, Catalogs catalog, Nuclear nuclear)
        {
            List<IPartEntry> returnvalue = new List<IPartEntry>();

            // For example, tag 5 with Metric and Nuclear.Yes gives "select * from PRODUCTS where
            // PRG_SEL_TAG_NO=5 and ISMETRIC=1 and ISNUCLEAR=1".
            string sqlstr = "select * from PRODUCTS where PRG_SEL_TAG_NO=" + tag;

            // Any catalog value other than Metric or Imperial adds no ISMETRIC filter, so both
            // kinds of rows match.
            switch (catalog)
            {
                case Catalogs.Metric:
                    sqlstr += " and ISMETRIC=1";
                    break;
                case Catalogs.Imperial:
                    sqlstr += " and ISMETRIC=0";
                    break;
            }

            // In the same way, a nuclear value other than Yes or No leaves ISNUCLEAR unfiltered.
            switch (nuclear)
            {
                case Nuclear.Yes:
                    sqlstr += " and ISNUCLEAR=1";
                    break;
                case Nuclear.No:
                    sqlstr += " and ISNUCLEAR=0";
                    break;
            }

            using (DbCommand cmd = CreateDbCommandObject(sqlstr))
            using (DbDataReader dr = CreateDbDataReader(cmd))
            {
                if (dr.HasRows)
                {
                    // The column ordinals are looked up once, before the read loop, and are reused
                    // for every row.
                    int fld_TYPE = dr.GetOrdinal("TYPE");
                    int fld_NAME_1 = dr.GetOrdinal("DIM1_NAME");
                    int fld_MIN_1 = dr.GetOrdinal("DIM1_MIN");
                    int fld_MAX_1 = dr.GetOrdinal("DIM1_MAX");
                    int fld_NAME_2 = dr.GetOrdinal("DIM2_NAME");
                    int fld_MIN_2 = dr.GetOrdinal("DIM2_MIN");
                    int fld_MAX_2 = dr.GetOrdinal("DIM2_MAX");


                    while (dr.Read())
                    {
                        PartEntry entry = new PartEntry(tag);

                        entry.PartNumber = dr.GetString(fld_TYPE).Trim();

                        // A row whose TYPE is empty after trimming is skipped entirely, so it adds
                        // no entry and none of its features.
                        if (!String.IsNullOrEmpty(entry.PartNumber))
                        {
                            // A dimension becomes a feature only if its name is not null; its min
                            // and max are then read as doubles.
                            if (!dr.IsDBNull(fld_NAME_1))
                            {
                                Feature feature = new Feature(dr.GetString(fld_NAME_1).Trim(), dr.GetDouble(fld_MIN_1), dr.GetDouble(fld_MAX_1));
                                entry.Features.Add(feature);
                            }

                            if (!dr.IsDBNull(fld_NAME_2))
                            {
                                Feature feature = new Feature(dr.GetString(fld_NAME_2).Trim(), dr.GetDouble(fld_MIN_2), dr.GetDouble(fld_MAX_2));
                                entry.Features.Add(feature);
                            }

                            returnvalue.Add(entry);
                        }
                    }
                }
            }
            // If no rows match, the result is an empty list rather than null.
            return returnvalue;
        }

        public Interface2D.IFields GetFields(String TableName, String Filter)
        {
            String sqlstr;

            // The exact, case-sensitive name U_Profiles is queried on its own; any other table is
            // joined to products.
            if (TableName.Equals("U_Profiles"))
            {
                sqlstr =
                    String.Format("select * from {0} where {1}", TableName, Filter);
            }
            else
            {
                // For example, TableName "X" and Filter "a=1" give a query that joins products to
                // X on Geo_Type = typ with the condition a=1.
                sqlstr =
                    String.Format(
                       "select t1.type, t2.* from products as t1" +
                       "  inner join {0} as t2 on ( t1.Geo_Type = t2.typ)" +
                       "    where {1}", TableName, Filter);
            }

            using (DbCommand cmd = CreateDbCommandObject(sqlstr))
            using (DbDataReader dr = CreateDbDataReader(cmd))
            {
                if (dr.HasRows)
                {
                    // Only the first row is read; any further matching rows are ignored.
                    dr.Read();

                    int ncols = dr.FieldCount;
                    
                    Interface2D.IFields fields = new Interface2D.Fields();
                    try
                    {
                        for (int i = 0; i < ncols; i++)
                        {
                            // Each column is added under the name the reader reports for it, with
                            // its raw value.
                            fields.Add(dr.GetName(i), dr.GetValue(i));
                        }
                    }
                    catch (Exception e)
                    {
                        // Any failure while filling the fields is rethrown as NoDataException,
                        // which carries the SQL text that was run.
                        throw new NoDataException(sqlstr, e);
                    }

                    return fields;
                }
            }
            // This is reached only when the query returns no rows.
            throw new Exception("no data found");
        }

    }
}
