/*
 * Converts between strings and UTF-8 bytes and builds lowercase hexadecimal MD5 digests. The
 * string overload lowercases its input before hashing, so inputs that differ only by case give the
 * same digest.
 */
using UnityEngine;
using System.Text;
using Framework.GameLog;
using Utils;
using System.Security.Cryptography;
using System;
using System.Linq;
using Config;


    public class TextUtils
	{
        public TextUtils()
		{
		}

        public static string GetString(byte[] bytes)
        {
            return Encoding.UTF8.GetString(bytes);           //使用UTF-8解码
        }

        public static byte[] GetBytes(string str)
        {
            return Encoding.UTF8.GetBytes(str);           //使用UTF-8编码
        }


        /// <summary>
        /// 获取MD5值
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string MD5(byte[] bytes)
        {
            // Null or empty input yields an empty string instead of the digest of zero bytes.
            if (bytes == null || bytes.Length <= 0)
                return string.Empty;

            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] md5Bytes = md5.ComputeHash(bytes);
            StringBuilder md5String = new StringBuilder();
            foreach (byte md5Byte in md5Bytes)
            {
                // Each byte becomes two hex digits, so the result is always 32 characters; byte
                // 0x0A gives "0a".
                md5String.Append(md5Byte.ToString("x2").ToLower());  //X2表示1个字节按16进制格输出的是2位，如果没有这2，则必须MD5Byte.ToString("X"),来使用字母的大小写来区分不同的字符
            }
            return md5String.ToString();
        }


        /// <summary>
        /// 32位小写md5加密
        /// </summary>
        /// <param name="stringToHash"></param>
        /// <returns></returns>
        public static string MD5(string stringToHash)
        {
            // A null string throws here when ToLower is called.
            byte[] hashBytes = System.Text.Encoding.UTF8.GetBytes(stringToHash.ToLower());
            return MD5(hashBytes);
        }
	}
