/*
 * Provides one shared Redis connection and thin helpers over it. GetInstance returns the single
 * instance, whose Redis property connects on first use; every helper goes through that property.
 * List helpers and Publish serialize values with RedisSerializer and the pops deserialize them, so
 * both ends must agree on T.
 */
using StackExchange.Redis;
using System;
using System.Configuration;

namespace LorleNo
{
    public class PelbeDexRedisStackBase
    {
        /// <summary>
        /// 单例
        /// </summary>
        private static readonly PelbeDexRedisStackBase Instance = new PelbeDexRedisStackBase();
         
        public static PelbeDexRedisStackBase GetInstance()
        {
            return Instance;
        }

        ConnectionMultiplexer redis;
        /// <summary>
        /// Read once when the single instance is built; without a "Redis" entry a local default is
        /// used.
        /// </summary>
        private string connstr = ConfigurationManager.ConnectionStrings["Redis"]?.ConnectionString ?? "127.0.0.1:6379";
        private object locker = new object();

        private PelbeDexRedisStackBase()
        { 
        }

        public ConnectionMultiplexer Redis
        {
            get
            {
                // The lock is taken only while no multiplexer exists; after one is assigned, reads
                // return it without consulting IsConnected.
                if (redis == null)
                {
                    lock (locker)
                    {
                        if (redis == null || !redis.IsConnected)
                        {
                            redis = ConnectionMultiplexer.Connect(connstr);
                        }
                    }
                }
                return redis;
            }
        }

        #region Helper
        public IDatabase GetDatabase()
        {
            return Redis.GetDatabase();
        }

        public ISubscriber GetSubscriber()
        {
            return Redis.GetSubscriber();
        }

        #region 执行方法
        /// <summary>
        /// 执行方法
        /// </summary>
        public T Do<T>(Func<IDatabase, T> func)
        {
            var database = GetDatabase();
            return func(database);
        }
         
        /// <summary>
        /// Paired with ListLeftPop this gives first-in-first-out order; paired with ListRightPop,
        /// last-in-first-out.
        /// </summary>
        public void ListRightPush<T>(string key, T value)
        {
            var bytes = RedisSerializer.Serialize(value);
            Do(db => db.ListRightPush(key, bytes));
        }

        public T ListRightPop<T>(string key)
        {
            // On an empty or missing list the popped value is null, which Deserialize turns into
            // default(T).
            return Do(db => RedisSerializer.Deserialize<T>(db.ListRightPop(key)));
        }

        public void ListLeftPush<T>(string key, T value)
        {
            var bytes = RedisSerializer.Serialize(value);
            Do(db => db.ListLeftPush(key, bytes));
        }

        public T ListLeftPop<T>(string key)
        {
            return Do(db => RedisSerializer.Deserialize<T>(db.ListLeftPop(key)));
        }

        /// <summary>
        /// 为已存储键值对设置过期时间
        /// </summary>
        /// <param name="key">键值</param>
        /// <param name="ts">时间跨度</param>
        public void KeyExpire(string key, TimeSpan ts)
        {
            GetDatabase().KeyExpire(key, ts);
        }
       
        public void Subscribe(string subChannel, Action<RedisChannel, RedisValue> handler = null)
        {
            var sub = GetSubscriber();
            // The handler gets the raw RedisValue, still protobuf bytes when sent through Publish;
            // with a null handler the channel is subscribed but messages are dropped.
            sub.Subscribe(subChannel, (channel, message) =>
            {
                if (handler != null)
                {
                    handler(channel, message);
                }
            });
        }

        public long Publish<T>(string channel, T msg)
        {
            var sub = GetSubscriber();
            var bytes = RedisSerializer.Serialize(msg);
            // Returns how many clients received the message, 0 when nobody is subscribed.
            return sub.Publish(channel, bytes);
        }

        public void Unsubscribe(string channel)
        {
            var sub = GetSubscriber();
            sub.Unsubscribe(channel);
        }
         
        public void UnsubscribeAll()
        {
            var sub = GetSubscriber();
            // Drops every channel subscribed through this shared multiplexer, including those made
            // by other callers in the process.
            sub.UnsubscribeAll();
        }
        #endregion
        #endregion
    }
}
