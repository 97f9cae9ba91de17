/*
 * Pairs a row with an object of type T. Constructors create an empty T, and `Init` reloads the row
 * and builds a new T from its fields through `EntityHelper`. `SaveEntity` copies T's property
 * values back through the base indexer, then calls `Update` for a loaded row or `Insert`
 * otherwise.
 */
using System;
using System.Data.Common;
using System.Reflection;
using Alvorio.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
namespace Alvorio.Data
{
    public class CommonDataRow2<T> : CommonDataRow
    {
        public T POCO_Entity { get; set; }

        public CommonDataRow2(string strTableName, string KeyFieldName, bool blnIntKeyField, string filePath, string passWord, ProviderType providerType):
            base(strTableName,KeyFieldName,blnIntKeyField,filePath,passWord,providerType)
        {
            // T must have a public parameterless constructor. The object stays empty until `Init`
            // fills it from the loaded fields.
            POCO_Entity = Activator.CreateInstance<T>();
        }

        public CommonDataRow2(string strTableName, string KeyFieldName, int KeyFieldValue, string filePath, string passWord, ProviderType providerType):
            base(strTableName,KeyFieldName,KeyFieldValue,filePath,passWord,providerType)
        {
            POCO_Entity = Activator.CreateInstance<T>();
        }

        public CommonDataRow2(string strTableName, string KeyFieldName, string KeyFieldValue, string filePath, string passWord, ProviderType providerType)
            :
                base(strTableName,KeyFieldName,KeyFieldValue,filePath,passWord,providerType)
        {
            POCO_Entity = Activator.CreateInstance<T>();
        }

        public CommonDataRow2(string strTableName, DataField dfKeyField, string filePath, string passWord, ProviderType providerType):
            base(strTableName,dfKeyField,filePath,passWord,providerType)
        {
            POCO_Entity = Activator.CreateInstance<T>();
        }

        public override void Init()
        {
            base.Init();
            POCO_Entity = (T)EntityHelper.ConvertAllFields_2_Entity<T>(R_AllFields);
        }

        public bool SaveEntity()
        {
            try
            {
                object tempValue=null;
                foreach (System.Collections.Generic.KeyValuePair<string, DataField> kvPair in R_AllFields)
                {
                    tempValue = EntityHelper.GetPropertyValue<T>(POCO_Entity, kvPair.Key);
                    // Non-null values are always assigned. Null values are assigned only for a
                    // loaded row whose T has a matching public property, ignoring case, so nulls
                    // are left out of an INSERT but clear columns on an UPDATE.
                    if (tempValue != null || (R_HasFilled && typeof(T).GetProperty(kvPair.Key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) != null))
                    {
                        this[kvPair.Value.FieldName] = tempValue;
                    }
                }

            }
            catch (Exception err )
            {
                throw new Exception(err.Message);
            }

            try
            {
                if (R_HasFilled)
                {
                    // The boolean from `Update` or `Insert` is not checked, so the method returns
                    // true unless an exception is raised. Exceptions are rethrown with only their
                    // message.
                    Update();
                }
                else
                {
                    Insert();
                }

                return true;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }
    }
}
