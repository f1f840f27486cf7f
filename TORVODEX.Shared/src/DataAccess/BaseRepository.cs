/*
 * Runs SQL Server stored procedures by name and maps their result sets onto entity objects by
 * matching column names to public property names through reflection. Read methods fill a DataSet
 * with a SqlDataAdapter and convert only its first table; the paged read also sends PageIndex,
 * PageSize and OrderBy, and reads back a FilteredCount output parameter. Write methods run
 * ExecuteNonQuery and report success from the affected-row count, or read values back from output
 * parameters. Each call opens and disposes its own connection, so the only state shared between
 * calls is the connection string. CreateParameters builds procedure arguments from an entity's
 * properties, IncludeRelatedEntities attaches entities from the extra tables of a multi-table
 * DataSet, CreateDataTable flattens entities into a table, and MapResult turns a paged result into
 * DTOs through AutoMapper.
 */
using AutoMapper;
using TORVODEX.Shared.DTOs;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using TORVODEX.Shared.Attributes;

namespace TORVODEX.Shared.DataAccess
{
    /// <summary>
    /// Base for repositories: derived classes call the protected members with their own procedure
    /// names and parameters, and no method keeps state beyond the connection string.
    /// </summary>
    public class BaseRepository
    {
        /// <summary>
        /// Resolved once in the constructor; every method below builds a new SqlConnection from it.
        /// </summary>
        protected string connectionString;

        public BaseRepository(string connectionStringName)
        {
            // The name must exist in the connectionStrings section of the application config; for
            // an unknown name the indexer returns null and the property access throws
            // NullReferenceException during construction.
            this.connectionString = ConfigurationManager.ConnectionStrings[connectionStringName].ConnectionString;
        }

        #region 資料讀取

        /// <summary>
        /// 取得單一結果(直接取出)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="spName">SP名稱</param>
        /// <param name="parameters">SP參數</param>
        /// <returns></returns>
        protected T Get<T>(string spName, SqlParameter[] parameters = null) where T : BaseEntity, new()
        {
            T entity = null;

            // Loads every row the procedure returns and keeps only the first, so the procedure
            // itself should limit the result to the wanted row.
            List<T> result = this.GetList<T>(spName, parameters);
            if (result.Count > 0)
            {
                entity = result[0];
            }

            // Null when the procedure returns no rows or no result set at all.
            return entity;
        }

        /// <summary>
        /// 取得多筆資料(不分頁)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="spName">SP名稱</param>
        /// <param name="parameters">SP參數</param>
        /// <returns></returns>
        protected List<T> GetList<T>(string spName, SqlParameter[] parameters = null) where T : BaseEntity, new()
        {
            // Stays an empty list when the procedure produces no result set.
            List<T> result = new List<T>();

            using (SqlConnection con = new SqlConnection(this.connectionString))
            {
                DataSet ds = new DataSet();
                SqlDataAdapter adapter = new SqlDataAdapter()
                {
                    SelectCommand = new SqlCommand()
                    {
                        CommandText = spName,
                        Connection = con,
                        CommandType = CommandType.StoredProcedure
                    }
                };

                if (parameters != null)
                {
                    // The SqlParameter objects become owned by this command's collection and are
                    // not removed afterwards, so callers must build new parameter objects for each
                    // call; adding one that another SqlParameterCollection already holds throws
                    // ArgumentException.
                    adapter.SelectCommand.Parameters.AddRange(parameters);
                }

                // Opening explicitly makes Fill leave the connection open when it finishes; the
                // using block closes it.
                adapter.SelectCommand.Connection.Open();
                // Fill loads each result set of the procedure as its own table in ds, in order;
                // only Tables[0] is used below.
                adapter.Fill(ds);

                if (ds.Tables.Count > 0)
                {
                    result = this.CreateEntities<T>(ds.Tables[0]);
                }
            }
            return result;
        }
        /// <summary>
        /// 取得多筆資料(分頁)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="spName">SP名稱</param>
        /// <param name="parameters">SP參數</param>
        /// <param name="dataFilter">資料過濾器</param>
        /// <returns></returns>
        protected DataResult<T> GetList<T>(string spName, DataFilter dataFilter, SqlParameter[] parameters = null) where T : BaseEntity, new()
        {
            DataResult<T> result = new DataResult<T>();
            // dataFilter must not be null, since its PageIndex, PageSize and OrderBy are read
            // directly.
            Tuple<List<T>, int> list = this.GetList<T>(spName, dataFilter.PageIndex, dataFilter.PageSize, dataFilter.OrderBy, parameters);
            // The tuple is null when the procedure returns no result set; the result then keeps
            // the List and FilteredCount it was constructed with.
            if (list != null)
            {
                result.List = list.Item1;
                result.CustomData.FilteredCount = list.Item2;
            }
            return result;
        }
        /// <summary>
        /// 取得多筆資料(分頁)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="spName">SP名稱</param>
        /// <param name="pageIndex">頁碼</param>
        /// <param name="pageSize">每頁資料筆數</param>
        /// <param name="orderBy">排序語法</param>
        /// <param name="parameters">SP參數</param>
        /// <returns></returns>
        protected Tuple<List<T>, int> GetList<T>(string spName, int? pageIndex, int? pageSize, string orderBy, SqlParameter[] parameters = null) where T : BaseEntity, new()
        {
            // Stays null when the procedure produces no result set, and the caller above checks
            // for that case.
            Tuple<List<T>, int> result = null;

            using (SqlConnection con = new SqlConnection(this.connectionString))
            {
                DataSet ds = new DataSet();
                SqlDataAdapter adapter = new SqlDataAdapter()
                {
                    SelectCommand = new SqlCommand()
                    {
                        CommandText = spName,
                        Connection = con,
                        CommandType = CommandType.StoredProcedure
                    }
                };
                if (parameters != null)
                {
                    adapter.SelectCommand.Parameters.AddRange(parameters);
                }
                // Names are given without '@', like the names CreateParameters builds. The
                // procedure must declare PageIndex, PageSize, OrderBy and FilteredCount besides
                // any parameters the caller passes.
                adapter.SelectCommand.Parameters.Add(new SqlParameter("PageIndex", pageIndex));
                adapter.SelectCommand.Parameters.Add(new SqlParameter("PageSize", pageSize));
                adapter.SelectCommand.Parameters.Add(new SqlParameter("OrderBy", orderBy));
                // 過濾後資料筆數
                adapter.SelectCommand.Parameters.Add(new SqlParameter("FilteredCount", SqlDbType.BigInt) { Direction = ParameterDirection.Output });

                adapter.SelectCommand.Connection.Open();
                // SQL Server returns output parameter values only after all result sets are read,
                // and Fill reads them all, so FilteredCount is available once Fill returns.
                adapter.Fill(ds);

                if (ds.Tables.Count > 0)
                {
                    List<T> list = this.CreateEntities<T>(ds.Tables[0]);
                    // The value is parsed through its text form. The procedure must assign
                    // FilteredCount: DBNull turns into text that int.Parse rejects with
                    // FormatException. A count above int.MaxValue throws OverflowException.
                    // Example: a bigint 37 gives "37" and then 37.
                    int filteredCount = int.Parse(adapter.SelectCommand.Parameters["FilteredCount"].Value.ToString());
                    result = new Tuple<List<T>, int>(list, filteredCount);
                }
            }
            return result;
        }

        /// <summary>
        /// 取得單一值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="spName">SP名稱</param>
        /// <param name="fieldName">指定欄位名稱 預設為第一個欄位</param>
        /// <param name="parameters">SP參數</param>
        /// <returns></returns>
        protected T GetValue<T>(string spName, string fieldName = null, SqlParameter[] parameters = null)
        {
            // default(T) is returned when there are no rows, for example 0 for int or null for
            // string.
            T result = default(T);
            // Converts every row and returns only the first value, so the procedure should return
            // a single row.
            List<T> resultList = this.GetValueList<T>(spName, fieldName, parameters);
            if (resultList.Count > 0)
            {
                result = resultList[0];
            }
            return result;
        }

        /// <summary>
        /// 取得多筆值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="spName">SP名稱</param>
        /// <param name="fieldName">指定欄位名稱 預設為第一個欄位</param>
        /// <param name="parameters">SP參數</param>
        /// <returns></returns>
        protected List<T> GetValueList<T>(string spName, string fieldName = null, SqlParameter[] parameters = null)
        {
            List<T> result = new List<T>();

            using (SqlConnection con = new SqlConnection(this.connectionString))
            {
                DataSet ds = new DataSet();
                SqlDataAdapter adapter = new SqlDataAdapter()
                {
                    SelectCommand = new SqlCommand()
                    {
                        CommandText = spName,
                        Connection = con,
                        CommandType = CommandType.StoredProcedure
                    }
                };

                if (parameters != null)
                {
                    adapter.SelectCommand.Parameters.AddRange(parameters);
                }

                adapter.SelectCommand.Connection.Open();
                adapter.Fill(ds);

                if (ds.Tables.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        DataRow row = ds.Tables[0].Rows[i];
                        // Reads the named column, or column 0 when fieldName is null or empty, and
                        // converts the cell with Convert.ChangeType. T must be a type that
                        // ChangeType can target; Nullable<> types are not, and a DBNull cell
                        // cannot become a value type, so both throw InvalidCastException. Example:
                        // a bigint cell holding 42 read as int gives 42.
                        var value = (T)Convert.ChangeType(!string.IsNullOrEmpty(fieldName) ? row[fieldName] : row[0], typeof(T));
                        result.Add(value);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 取得動態資料
        /// </summary>
        /// <param name="spName">SP名稱</param>
        /// <param name="parameters">SP參數</param>
        /// <returns>動態資料清單(Converting DataTable to List of DataRow)</returns>
        protected List<DataRow> GetDataRowList(string spName, SqlParameter[] parameters = null)
        {
            // Empty when the procedure produces no result set.
            List<DataRow> rowList = new List<DataRow>();

            using (SqlConnection con = new SqlConnection(this.connectionString))
            {
                DataSet ds = new DataSet();
                SqlDataAdapter adapter = new SqlDataAdapter()
                {
                    SelectCommand = new SqlCommand()
                    {
                        CommandText = spName,
                        Connection = con,
                        CommandType = CommandType.StoredProcedure
                    }
                };

                if (parameters != null)
                {
                    adapter.SelectCommand.Parameters.AddRange(parameters);
                }

                adapter.SelectCommand.Connection.Open();
                adapter.Fill(ds);

                if (ds.Tables.Count > 0)
                {
                    // The rows stay attached to their DataTable, so callers can index them by
                    // column name and read Table.Columns after the connection is gone.
                    rowList = ds.Tables[0].AsEnumerable().ToList();
                }
            }
            return rowList;
        }

        #endregion

        #region 資料寫入

        /// <summary>
        /// 新增資料
        /// </summary>
        /// <param name="spName">SP名稱</param>
        /// <param name="entity">資料entity</param>
        protected void Create(string spName, object entity)
        {
            // Calls Create<bool> with no output name, so no parameter is marked Output and the
            // returned value is discarded.
            Create<bool>(spName, entity);
        }

        /// <summary>
        /// 新增資料
        /// </summary>
        /// <param name="spName">SP名稱</param>
        /// <param name="entity">資料entity</param>
        /// <param name="outputParameterName">回寫主鍵值所需之SP output參數名稱(如傳入null則自動抓取output參數)</param>
        /// <returns>output參數回寫值</returns>
        protected T Create<T>(string spName, object entity, string outputParameterName = null)
        {
            // The single name is passed as a one-element params array. When it is null,
            // CreateParameters sees a null first element and marks no parameter as Output, so
            // every parameter is sent as input.
            var parameters = this.CreateParameters(entity, outputParameterName);
            object output = null;

            // Calls the SqlParameter[] overload. Output values are read back from these same
            // parameter objects, which SqlClient fills after execution, so the returned array is
            // not needed.
            this.Create(spName, parameters);

            if (!string.IsNullOrEmpty(outputParameterName))
            {
                // The name must match a property of the entity; otherwise CreateParameters has
                // already thrown InvalidOperationException from First.
                output = parameters.First(e => e.ParameterName == outputParameterName).Value;
            }
            else
            {
                // This fallback scans for Output parameters. Because CreateParameters marks none
                // when outputParameterName is null, it finds nothing, and output stays null before
                // the conversion.
                var outputParameters = parameters.Where(e => e.Direction == ParameterDirection.Output);
                if (outputParameters != null)
                {
                    List<SqlParameter> outputParameterList = outputParameters.ToList();

                    if (outputParameterList.Count > 0)
                    {
                        output = outputParameterList[0].Value;
                    }
                }
            }
            // The raw output value, or null, is converted to T by the shared conversion helper.
            return Helpers.Conversion.To<T>(output);
        }

        /// <summary>
        /// 新增資料
        /// </summary>
        /// <param name="spName">SP名稱</param>
        /// <param name="parameters">SP參數</param>
        /// <param name="outputParameterName">回寫主鍵值所需之SP output參數名稱(如傳入null則自動抓取output參數)</param>
        /// <returns>output參數回寫值</returns>
        protected T Create<T>(string spName, SqlParameter[] parameters, string outputParameterName = null)
        {
            object output = null;

            this.Create(spName, parameters);

            if (!string.IsNullOrEmpty(outputParameterName))
            {
                output = parameters.First(e => e.ParameterName == outputParameterName).Value;
            }
            else
            {
                // When no name is given, the array must contain at least one parameter with
                // Direction Output; the first one is read. With none, indexing the empty list
                // throws ArgumentOutOfRangeException.
                output = parameters.Where(e => e.Direction == ParameterDirection.Output).ToList()[0].Value;
            }
            return Helpers.Conversion.To<T>(output);
        }

        /// <summary>
        /// 新增資料
        /// </summary>
        /// <param name="spName">SP名稱</param>
        /// <param name="parameters">SP參數</param>
        /// <returns>SP參數 (回傳新增後的PK)</returns>
        protected SqlParameter[] Create(string spName, SqlParameter[] parameters)
        {
            // An empty result is returned unless the statement reports affected rows.
            List<SqlParameter> result = new List<SqlParameter>();

            using (SqlConnection con = new SqlConnection(this.connectionString))
            {
                SqlDataAdapter adapter = new SqlDataAdapter()
                {
                    InsertCommand = new SqlCommand()
                    {
                        CommandText = spName,
                        Connection = con,
                        CommandType = CommandType.StoredProcedure
                    }
                };
                // parameters must not be null here, unlike in the read methods; AddRange(null)
                // throws ArgumentNullException.
                adapter.InsertCommand.Parameters.AddRange(parameters);

                adapter.InsertCommand.Connection.Open();
                // ExecuteNonQuery returns -1 when the procedure runs with SET NOCOUNT ON. In that
                // case an empty array is returned, even though the output values have still been
                // written into the caller's parameter objects.
                if (adapter.InsertCommand.ExecuteNonQuery() > 0)
                {
                    result = parameters.Where(e => e.Direction == ParameterDirection.Output).ToList();
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Same flow as the non-paged GetList, but parameters is required. It suits procedures that
        /// insert rows and then select them back, whose first result set becomes the returned
        /// entities.
        /// </summary>
        protected List<T> CreateList<T>(string spName, SqlParameter[] parameters) where T : BaseEntity, new()
        {
            List<T> result = new List<T>();

            using (SqlConnection con = new SqlConnection(this.connectionString))
            {
                DataSet ds = new DataSet();
                SqlDataAdapter adapter = new SqlDataAdapter()
                {
                    SelectCommand = new SqlCommand()
                    {
                        CommandText = spName,
                        Connection = con,
                        CommandType = CommandType.StoredProcedure
                    }
                };
                adapter.SelectCommand.Parameters.AddRange(parameters);

                adapter.SelectCommand.Connection.Open();
                adapter.Fill(ds);

                if (ds.Tables.Count > 0)
                {
                    result = this.CreateEntities<T>(ds.Tables[0]);
                }
            }
            return result;
        }

        /// <summary>
        /// 更新資料
        /// </summary>
        /// <param name="spName">SP名稱</param>
        /// <param name="entity">資料entity</param>
        protected bool Update(string spName, object entity)
        {
            // Sends every public property without ExcludeFromStoredProcedureParameters as an input
            // parameter, so the procedure must declare a parameter with each of those names.
            SqlParameter[] parameters = this.CreateParameters(entity);
            // Passes the built array to the SqlParameter[] overload, which executes the update and
            // reports the affected-row result.
            return this.Update(spName, parameters);
        }

        /// <summary>
        /// 更新資料
        /// </summary>
        /// <param name="spName">SP名稱</param>
        /// <param name="parameters">SP參數</param>
        protected bool Update(string spName, SqlParameter[] parameters)
        {
            // Stays false when no row is affected, and also when the procedure uses SET NOCOUNT
            // ON, because ExecuteNonQuery then returns -1.
            bool result = false;

            using (SqlConnection con = new SqlConnection(this.connectionString))
            {
                SqlDataAdapter adapter = new SqlDataAdapter()
                {
                    UpdateCommand = new SqlCommand()
                    {
                        CommandText = spName,
                        Connection = con,
                        CommandType = CommandType.StoredProcedure
                    }
                };
                adapter.UpdateCommand.Parameters.AddRange(parameters);

                adapter.UpdateCommand.Connection.Open();
                // Success means at least one row was affected; the count itself is not returned.
                result = adapter.UpdateCommand.ExecuteNonQuery() > 0;
            }
            return result;
        }

        /// <summary>
        /// 刪除資料
        /// </summary>
        /// <param name="spName">SP名稱</param>
        /// <param name="parameters">SP參數</param>
        protected bool Delete(string spName, SqlParameter[] parameters)
        {
            // As in Update, false covers both "no row matched" and a procedure that suppresses row
            // counts.
            bool result = false;

            using (SqlConnection con = new SqlConnection(this.connectionString))
            {
                SqlDataAdapter adapter = new SqlDataAdapter()
                {
                    DeleteCommand = new SqlCommand()
                    {
                        CommandText = spName,
                        Connection = con,
                        CommandType = CommandType.StoredProcedure
                    }
                };
                adapter.DeleteCommand.Parameters.AddRange(parameters);

                adapter.DeleteCommand.Connection.Open();
                // Success means at least one row was affected.
                result = adapter.DeleteCommand.ExecuteNonQuery() > 0;
            }
            return result;
        }

        #endregion

        #region Static Create Data objects


        /// <summary>
        /// 將DataTable轉換成Entity清單
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="table">DataTable</param>
        /// <returns></returns>
        protected List<T> CreateEntities<T>(DataTable table) where T : BaseEntity, new()
        {
            // Empty when the table is null or has no rows.
            List<T> result = new List<T>();

            if (table != null)
            {
                int totalRow = table.Rows.Count;

                for (int i = 0; i < totalRow; i++)
                {
                    var row = table.Rows[i];
                    // CreateEntity returns null only for a null row, so each row of the table
                    // yields one entity, in row order.
                    var entity = this.CreateEntity<T>(row);
                    if (entity != null)
                    {
                        result.Add(entity);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 將DataTable轉換成Entity清單
        /// </summary>
        /// <param name="entityType">Entity型態</param>
        /// <param name="table">DataTable</param>
        /// <returns></returns>
        protected List<object> CreateEntities(Type entityType, DataTable table)
        {
            List<object> result = new List<object>();

            if (table != null)
            {
                int totalRow = table.Rows.Count;

                for (int i = 0; i < totalRow; i++)
                {
                    var row = table.Rows[i];
                    var entity = this.CreateEntity(entityType, row);
                    if (entity != null)
                    {
                        result.Add(entity);
                    }
                }
            }
            // Each row of the table yields one entity of entityType, in row order; the list is
            // empty when the table is null or has no rows.
            return result;
        }

        /// <summary>
        /// 將DataRow轉換成Entity
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="row">DataRow</param>
        /// <returns></returns>
        protected T CreateEntity<T>(DataRow row) where T : BaseEntity, new()
        {
            T result = null;

            if (row != null)
            {
                result = new T();

                // Covers every public property, so a property that matches a column but has no
                // setter makes SetValue throw ArgumentException.
                var propInfoArray = typeof(T).GetProperties();
                for (int i = 0; i < propInfoArray.Length; i++)
                {
                    var propInfo = propInfoArray[i];

                    var propName = propInfo.Name;

                    // Properties without a column of the same name keep the values set by the
                    // parameterless constructor.
                    if (row.Table.Columns.IndexOf(propName) > -1)
                    {
                        var fieldValue = row[propName];
                        // DBNull cells are skipped, which leaves the property at its constructor
                        // default instead of failing the assignment.
                        if (row.IsNull(propName) == false && fieldValue != null)
                        {
                            // SetValue does not convert, so the column's CLR type must be
                            // assignable to the property type. Example: a bigint column yields
                            // Int64 and fails on an int property with ArgumentException, while an
                            // int column fits both int and int? properties.
                            propInfo.SetValue(result, fieldValue);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 將DataRow轉換成Entity
        /// </summary>
        /// <param name="entityType">Entity型態</param>
        /// <param name="row">DataRow</param>
        /// <returns></returns>
        protected object CreateEntity(Type entityType, DataRow row)
        {
            object result = null;

            if (row != null)
            {
                // Requires a public parameterless constructor on entityType; otherwise Activator
                // throws MissingMethodException. The matching below follows the same rules as the
                // generic CreateEntity.
                result = Activator.CreateInstance(entityType);

                var propInfoArray = entityType.GetProperties();
                for (int i = 0; i < propInfoArray.Length; i++)
                {
                    var propInfo = propInfoArray[i];

                    // 資料表欄位的名稱
                    var propName = propInfo.Name;

                    if (row.Table.Columns.IndexOf(propName) > -1)
                    {
                        var fieldValue = row[propName];
                        if (row.IsNull(propName) == false && fieldValue != null)
                        {
                            propInfo.SetValue(result, fieldValue);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 將關聯性資料加入list中(目前僅處理One to One及One to Many關連資料表)，
        /// 分別為依序直接增加的二個欄位，
        /// "PropertyNamesToInclude"及"StartIndexOfTablesToInclude"
        /// 第一欄位PropertyNamesToInclude表示DataSet中欲增加之Entity名稱
        /// 第二欄位StartIndexOfTablesToInclude表示Dataset中第一個Entity表格名稱的index位置
        /// IncludeRelatedEntities<Region>(dataRetrunResult.List, ds);
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="rootEntities">包含於DataSet中第一個Entity</param>
        /// <param name="dataSet">包含完整Entity的DataSet</param>
        protected void IncludeRelatedEntities<T>(List<T> rootEntities, DataSet dataSet)
        {
            // At least three tables are required: the root entities, one or more related tables,
            // and a final one-row settings table.
            int tablesIndex = dataSet.Tables.Count;

            if (rootEntities.Count > 0 && tablesIndex > 2)
            {
                int includeStartTableIndex = 0;
                string propertyNamesToInclude = string.Empty;

                // The last table is the settings table. Its single row names the paths to include
                // and the index of the first related table. With any other row count, nothing is
                // attached.
                DataTable propertyNameTable = dataSet.Tables[tablesIndex - 1];
                if (propertyNameTable.Rows.Count == 1)
                {
                    //1.將據以增加的資料來源
                    propertyNamesToInclude = propertyNameTable.Rows[0].IsNull("PropertyNamesToInclude") == false ? propertyNameTable.Rows[0]["PropertyNamesToInclude"].ToString() : null;
                    // Parsed as a byte, so the start index must be 0 to 255; a null value means
                    // table 0.
                    includeStartTableIndex = (propertyNameTable.Rows[0].IsNull("StartIndexOfTablesToInclude") == true) ? 0 : byte.Parse(propertyNameTable.Rows[0]["StartIndexOfTablesToInclude"].ToString());

                }

                if (!string.IsNullOrEmpty(propertyNamesToInclude))
                {
                    Type rootEntityType = typeof(T);
                    PropertyInfo identifyKeyPropInfo = null;

                    // The first property of T marked with KeyAttribute is the root key, used when
                    // a related entity refers back to its owner.
                    IEnumerable<PropertyInfo> keyPropInfoSet = rootEntityType.GetProperties().Where(p => Attribute.IsDefined(p, typeof(KeyAttribute)));
                    if (keyPropInfoSet != null && keyPropInfoSet.Count() > 0)
                    {
                        identifyKeyPropInfo = keyPropInfoSet.ElementAt(0);
                    }

                    Type relatedEntityType = null;

                    PropertyInfo relatedEntityPropInfo = null;

                    // Paths are separated by ';' and segments within a path by '.'. Example:
                    // "Region;Customer.Address" attaches Region to each root entity, then
                    // Customer, then Address onto each Customer that was found.
                    string[] propertyNameToIncludeArr = propertyNamesToInclude.Split(';');

                    for (int propNameArrIndex = 0; propNameArrIndex < propertyNameToIncludeArr.Length;
                        propNameArrIndex++)
                    {
                        Type predecessorType = rootEntityType;
                        PropertyInfo predecessorIdentifyKeyPropInfo = identifyKeyPropInfo;
                        // Each path starts again from the root entities, so separate paths can
                        // attach different properties to the same roots.
                        List<object> predecessorList = rootEntities.ConvertAll(e => (object)e);
                        List<object> currentRoundEntityList = new List<object>();
                        string[] propertyNames = propertyNameToIncludeArr[propNameArrIndex].Split('.');

                        for (int i = 0; i < propertyNames.Length; i++)
                        {
                            string includePropName = propertyNames[i];
                            //5.複寫相關資料集於DataTable
                            //提取相關之Entity資料集於DataTable中
                            DataTable relatedEntityTable = dataSet.Tables[includeStartTableIndex];
                            // The table index is shared across all paths and segments and advances
                            // once per segment, even when the property below is not found. Related
                            // tables must therefore appear in the same order as the segments are
                            // listed. Example: with start index 1, "Region;Customer.Address" reads
                            // Region from table 1, Customer from table 2 and Address from table 3.
                            includeStartTableIndex++;

                            // From the second segment on, the entities filled in by the previous
                            // segment become the predecessors, and the property of their type
                            // marked with KeyAttribute is used as their key.
                            if (i > 0)
                            {
                                predecessorIdentifyKeyPropInfo = relatedEntityType.GetProperties().FirstOrDefault(p => Attribute.IsDefined(p, typeof(KeyAttribute)));
                                predecessorType = relatedEntityType;
                                predecessorList = new List<object>(currentRoundEntityList);
                                currentRoundEntityList.Clear();
                            }

                            //3.取得Entity中相對應"Include"的PropertyInfo
                            relatedEntityPropInfo = predecessorType.GetProperty(includePropName);

                            if (relatedEntityPropInfo != null)
                            {
                                //4.依所要"Include"的Entity型態，建立空白物件
                                relatedEntityType = relatedEntityPropInfo.PropertyType;

                                //自動化更改關連資料表名稱
                                PropertyInfo foreignKeyPropInfo = null;
                                string foreignKeyName = string.Empty;
                                // Forward link: the related property names, through
                                // AffiliatePropertyAttribute, a property on the predecessor that
                                // holds the foreign key value.
                                var relatedEntityAttrs = (AffiliatePropertyAttribute[])relatedEntityPropInfo.GetCustomAttributes(typeof(AffiliatePropertyAttribute), true);
                                if (relatedEntityAttrs != null && relatedEntityAttrs.Length > 0)
                                {
                                    foreignKeyName = relatedEntityAttrs[0].AffiliatePropertyName;
                                    foreignKeyPropInfo = predecessorType.GetProperty(foreignKeyName);

                                    if (foreignKeyPropInfo != null)
                                    {
                                        // The foreign key property names, through
                                        // ForeignKeyAttribute, the related table's key column.
                                        // That column is made the table's primary key so Rows.Find
                                        // can look rows up by it.
                                        var foreignKeyAttrs = (ForeignKeyAttribute[])foreignKeyPropInfo.GetCustomAttributes(typeof(ForeignKeyAttribute), true);
                                        if (foreignKeyAttrs != null && foreignKeyAttrs.Length > 0)
                                        {
                                            var primaryKeyName = foreignKeyAttrs[0].ForeignKeyPropertyName;
                                            //5.複寫相關資料集於DataTable
                                            //指定主索引欄位

                                            relatedEntityTable.PrimaryKey = new DataColumn[] { relatedEntityTable.Columns[primaryKeyName] };
                                        }
                                    }
                                }

                                //6.依Entity相對應之欄位，連結"下層"所要"Include"至相對應的上層Entity index鍵值
                                //Entity相對應之欄位設定，支援List<T>

                                for (int j = 0; j < predecessorList.Count; j++)
                                {
                                    //key為關連至predecessorList目前順序位置key
                                    DataRow relatedRow = null;
                                    object relatedKey = null;

                                    var predecessorEntity = predecessorList[j];
                                    if (predecessorEntity != null)
                                    {
                                        if (foreignKeyPropInfo != null)
                                        {
                                            // Forward case: the predecessor's foreign key value is
                                            // looked up as the related table's primary key; no
                                            // match leaves relatedRow null.
                                            relatedKey = foreignKeyPropInfo.GetValue(predecessorEntity);

                                            relatedRow = relatedEntityTable.Rows.Find(relatedKey);
                                        }
                                        else if (predecessorIdentifyKeyPropInfo != null)
                                        {
                                            var predecessorKey = predecessorIdentifyKeyPropInfo.GetValue(predecessorEntity);
                                            if (predecessorKey != null)
                                            {
                                                // Reverse link: the related type must have a
                                                // property named exactly like the predecessor type
                                                // (for class Customer, a property "Customer"), whose
                                                // AffiliatePropertyAttribute names the related
                                                // table's column that holds the predecessor's key.
                                                var reFKPropType = relatedEntityType.GetProperty(predecessorType.Name);
                                                if (reFKPropType != null)
                                                {
                                                    var reFKName = string.Empty;
                                                    var reFKAttrs = (AffiliatePropertyAttribute[])reFKPropType.GetCustomAttributes(typeof(AffiliatePropertyAttribute), true);
                                                    if (reFKAttrs != null && reFKAttrs.Length > 0)
                                                    {
                                                        reFKName = reFKAttrs[0].AffiliatePropertyName;
                                                    }
                                                    //若以反射方式找不到，以倒填方式
                                                    if (!string.IsNullOrEmpty(reFKName))
                                                    {
                                                        // Scans the rows in order and takes the first match,
                                                        // so only one related row is attached to each
                                                        // predecessor.
                                                        for (int k = 0; k < relatedEntityTable.Rows.Count; k++)
                                                        {
                                                            relatedKey = relatedEntityTable.Rows[k][reFKName];
                                                            //比對DataRow相對應之欄位值，相對應到List<T>

                                                            if (relatedKey.Equals(predecessorKey))
                                                            {
                                                                relatedRow = relatedEntityTable.Rows[k];
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // When no row matched, relatedRow is null, so null is
                                        // assigned and the next segment skips that entry.
                                        var relatedEntity = this.CreateEntity(relatedEntityType, relatedRow);
                                        // The created entities become the predecessors of the next
                                        // segment of the same path.
                                        currentRoundEntityList.Add(relatedEntity);
                                        //目前暫定為不加入新物件，只替換
                                        relatedEntityPropInfo.SetValue(predecessorEntity, relatedEntity);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 依據Entity中不具有自訂屬性ExcludeFromStoredProcedureParameters的欄位
        /// 產生對應的SqlParameter陣列物件
        /// </summary>
        /// <param name="entity">Entity物件</param>
        /// <param name="outputParamterNames">SP回傳之參數名稱(如傳入null則自動抓取output參數)</param>
        protected SqlParameter[] CreateParameters(object entity, params string[] outputParamterNames)
        {
            List<SqlParameter> result = new List<SqlParameter>();

            if (entity != null)
            {
                // Each public property becomes one parameter with the same name. Parameters are
                // matched by name, so the procedure's parameter order does not matter, but every
                // name must be declared by the procedure.
                var propInfoArray = entity.GetType().GetProperties();
                for (int i = 0; i < propInfoArray.Length; i++)
                {
                    var propInfo = propInfoArray[i];
                    var attributes = (ExcludeFromStoredProcedureParametersAttribute[])propInfo.GetCustomAttributes(typeof(ExcludeFromStoredProcedureParametersAttribute), true);
                    if (attributes == null || attributes.Length == 0)
                    {
                        // Parameter names are the property names without '@'. A null property
                        // value is sent as DBNull.Value.
                        result.Add(new SqlParameter(propInfo.Name, propInfo.GetValue(entity) ?? DBNull.Value));
                    }
                }

                // Checking the first element for null lets Create<T> pass a single null name
                // through the params array without marking anything as Output.
                if (outputParamterNames != null && outputParamterNames.Length > 0 && outputParamterNames[0] != null)
                {
                    //將所有回傳之outputParamter設定為Output參數
                    for (int i = 0; i < outputParamterNames.Length; i++)
                    {
                        string outoutParamter = outputParamterNames[i];
                        // Each output name must match a property that was not excluded; otherwise
                        // First throws InvalidOperationException. The property's current value is
                        // kept as the sent value. Example: entity {Id = 0, Name = "A"} with "Id"
                        // sends Id as Output and Name as input.
                        result.First(e => e.ParameterName == outoutParamter).Direction = ParameterDirection.Output;
                    }
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// 產生單一欄位之SqlParameter陣列物件
        /// </summary>
        /// <param name="fieldName">欄位名稱</param>
        /// <param name="fieldValue">欄位值</param>
        protected SqlParameter[] CreateParameter(string fieldName, object fieldValue,
            bool isOutputParameter = false)
        {
            // Wraps one parameter in an array so it can be passed directly to the read and write
            // methods. Unlike CreateParameters, a null value is not replaced with DBNull.Value.
            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter()
                {
                    ParameterName = fieldName,
                    Value = fieldValue
                }
            };

            if (isOutputParameter)
                parameters[0].Direction = ParameterDirection.Output;

            return parameters;
        }

        /// <summary>
        /// 將Entity陣列轉成DataTable
        /// 供bulk insert使用
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entities">Entity清單</param>
        /// <returns></returns>
        protected DataTable CreateDataTable<T>(List<T> entities)
        {
            // A null or empty list gives a table with no columns and no rows.
            DataTable table = new DataTable();

            if (entities != null && entities.Count > 0)
            {
                var propInfoArray = typeof(T).GetProperties();
                for (int i = 0; i < entities.Count; i++)
                {
                    var entity = entities[i];
                    var fieldItems = new List<object>();

                    for (int j = 0; j < propInfoArray.Length; j++)
                    {
                        var propInfo = propInfoArray[j];
                        // Uses the same exclusion attribute as CreateParameters, so a table built
                        // here has the same columns as the procedure parameters built from that
                        // entity type.
                        var attributes = (ExcludeFromStoredProcedureParametersAttribute[])propInfo.GetCustomAttributes(typeof(ExcludeFromStoredProcedureParametersAttribute), true);
                        if (attributes == null || attributes.Length == 0)
                        {
                            //加入欄位名稱
                            if (i == 0)
                            {
                                // Columns are created only while handling the first entity. They
                                // are added by name only, which gives them string type, so cell
                                // values are stored as text (an int 5 becomes "5").
                                table.Columns.Add(propInfo.Name);
                            }
                            //加入欄位值
                            fieldItems.Add(propInfo.GetValue(entity));
                        }
                    }
                    // Values are added in property order, which is taken once from typeof(T), so
                    // the values line up with the columns created for the first entity.
                    table.Rows.Add(fieldItems.ToArray());
                }
            }
            return table;
        }

        /// <summary>
        /// 將Entity陣列轉成DataTable
        /// 供bulk insert使用
        /// </summary>
        /// <param name="entities">動態資料清單</param>
        /// <returns></returns>
        protected DataTable CreateDataTable(List<DynamicData> entities)
        {
            // A null or empty list gives a table with no columns and no rows.
            DataTable table = new DataTable();

            if (entities != null && entities.Count > 0)
            {
                for (int i = 0; i < entities.Count; i++)
                {
                    var entity = entities[i];
                    var fieldItems = new List<object>();

                    foreach (var item in entity.Properties)
                    {
                        //加入欄位名稱
                        if (i == 0)
                        {
                            // Columns come from the first entity's properties only. Later entities
                            // must have the same keys in the same order: extra values make
                            // Rows.Add throw ArgumentException, and a different order puts values
                            // under the wrong columns.
                            table.Columns.Add(item.Key);
                        }
                        //加入欄位值
                        fieldItems.Add(item.Value.Value);
                    }
                    table.Rows.Add(fieldItems.ToArray());
                }
            }
            return table;
        }

        /// <summary>
        /// Relies on a mapping from TSource to TDestination being configured in AutoMapper's static
        /// Mapper before the call. Only the list is mapped, so FilteredCount is copied over
        /// separately below.
        /// </summary>
        protected static DataResult<TDestination> MapResult<TSource, TDestination>(DataResult<TSource> dataReturn)
            where TSource : BaseEntity
            where TDestination : BaseDTO
        {
            var result = new DataResult<TDestination>
            {
                List = Mapper.Map<List<TDestination>>(dataReturn.List)
            };
            result.CustomData.FilteredCount = dataReturn.CustomData.FilteredCount;

            return result;
        }
        #endregion
    }
}
