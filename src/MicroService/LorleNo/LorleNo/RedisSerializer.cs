/*
 * Turns objects into protobuf-net bytes and back for the Redis helpers, which store and publish
 * those bytes. Serialize writes into a MemoryStream and returns its contents; Deserialize reads
 * from one.
 */
using ProtoBuf;
using System;
using System.Linq;

namespace LorleNo
{
    public class RedisSerializer
    {
        /// <summary>
        /// 序列化对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] Serialize<T>(T value)
        {
            byte[] retBytes = null;
            try
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    // T must be a type protobuf-net can handle; otherwise it throws and the
                    // exception reaches the caller.
                    Serializer.Serialize<T>(ms, value);
                    retBytes = ms.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return retBytes;
        }

        /// <summary>
        /// 反序列化对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        public static T Deserialize<T>(byte[] value)
        {
            T retValue = default(T);
            try
            {
                // Null or zero-length input returns default(T) without calling protobuf-net, so a
                // pop from an empty Redis list yields null for a class.
                if (value == null || value.Length == 0)
                {
                    return retValue;
                }

                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(value))
                {
                    retValue = Serializer.Deserialize<T>(ms);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return retValue;
        }
    }
}
