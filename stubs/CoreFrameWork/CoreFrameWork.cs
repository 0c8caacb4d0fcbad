// Stand-in for SuperMap.RealEstate.CoreFrameWork (SuperMap's core framework, not available here):
// the reversible encryption of ids in links, and the field dictionary (T_FIELDEXPLAIN / T_FIELDENUM,
// DDL in DICTIONARY.sql beside this file).
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using SuperMap.RealEstate.CoreFrameWork.Dictionary.Business;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.CoreFrameWork
{
    /// <summary>
    /// 加密扩展（AES，十六进制文本，可逆）
    /// </summary>
    public static class EncryptExtensions
    {
        private static readonly byte[] Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("SuperMap.RealEstate.CoreFrameWork"));

        public static string ToEncrypt(this object value)
        {
            string text = Convert.ToString(value);
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            using (Aes aes = Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                return string.Concat(encryptor.TransformFinalBlock(plain, 0, plain.Length).Select(b => b.ToString("X2")));
            }
        }

        public static string ToDecrypt(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }
            byte[] cipher = Enumerable.Range(0, value.Length / 2).Select(i => Convert.ToByte(value.Substring(i * 2, 2), 16)).ToArray();
            using (Aes aes = Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        private static Aes Create()
        {
            Aes aes = Aes.Create();
            aes.Key = Key;
            aes.IV = Key.Take(16).ToArray();
            return aes;
        }
    }

    /// <summary>
    /// 字典帮助类
    /// </summary>
    public static class DictionaryHelper
    {
        /// <summary>
        /// 取字段说明（按字段名 FIELD_NAME）
        /// </summary>
        public static FieldExplain GetFieldExplain(string fieldName, Transaction transaction)
        {
            FieldExplain fieldExplain = new FieldExplain(transaction);
            fieldExplain.AddSearchParameter("FIELD_NAME", fieldName);
            fieldExplain.Search();
            return fieldExplain;
        }

        /// <summary>
        /// 将以 separator 分隔的枚举值转为枚举名称；字段无对应枚举时为空
        /// </summary>
        public static string GetFieldEnumName(string fieldName, string values, Transaction transaction, char separator)
        {
            FieldExplain fieldExplain = GetFieldExplain(fieldName, transaction);
            if (fieldExplain.FieldExplain_ID == null)
            {
                return "";
            }
            DataTable fieldEnums = new FieldEnum(transaction).FillDataTable("WHERE FIELDEXPLAIN_ID = " + fieldExplain.FieldExplain_ID);
            return string.Join(separator.ToString(), (values ?? "").Split(separator)
                .SelectMany(value => fieldEnums.Select("FIELDENUM_VALUE = '" + value.Replace("'", "''") + "'"))
                .Select(row => row["FIELDENUM_NAME"].ToString()));
        }
    }
}

namespace SuperMap.RealEstate.CoreFrameWork.Dictionary.Business
{
    /// <summary>
    /// 字段说明（表 T_FIELDEXPLAIN）
    /// </summary>
    public class FieldExplain : BusinessObject
    {
        public FieldExplain(Transaction transaction) : base(transaction) { }

        public int? FieldExplain_ID { get; set; }
    }

    /// <summary>
    /// 字段枚举（表 T_FIELDENUM）
    /// </summary>
    public class FieldEnum : BusinessObject
    {
        public FieldEnum(Transaction transaction) : base(transaction) { }
    }
}
