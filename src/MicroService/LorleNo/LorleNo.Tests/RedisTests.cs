/*
 * Exercises the Redis wrapper against a live server: list pushes and pops at each end, key expiry,
 * and publish/subscribe with unsubscribe. Every test shares the one instance returned by
 * `PelbeDexRedisStackBase.GetInstance()`. List tests start from keys that `NewKey` has deleted
 * first. The pub/sub tests judge delivery by the receiver count that `Publish` returns.
 */
using LorleNo.Protocol;
using LorleNo.Protocol.MPVR;
using System;
using System.Threading.Tasks;
using Xunit;

namespace LorleNo.Tests
{
    // 需要本机 127.0.0.1:6379 上的 redis-server
    public class RedisTests
    {
        private readonly PelbeDexRedisStackBase redis = PelbeDexRedisStackBase.GetInstance();

        /// <summary>
        /// Deleting the key first keeps leftovers from an earlier or failed run from changing what
        /// the pops return.
        /// </summary>
        private string NewKey(string name)
        {
            var key = "LorleNo.Tests:" + name;
            redis.Do(db => db.KeyDelete(key));
            return key;
        }

        [Fact]
        public void ListQueuesPushAndPopAtTheirEnds()
        {
            var fifo = NewKey("fifo");
            redis.ListRightPush(fifo, new ExchangeMessage("1"));
            redis.ListRightPush(fifo, new ExchangeMessage("2"));
            // Right push plus left pop is first-in-first-out, so "1" comes out first.
            Assert.Equal("1", redis.ListLeftPop<ExchangeMessage>(fifo).UniqueKey);

            var lifo = NewKey("lifo");
            redis.ListLeftPush(lifo, new ExchangeMessage("1"));
            redis.ListLeftPush(lifo, new ExchangeMessage("2"));
            // Left push plus left pop is last-in-first-out, leaving the list as ["1"] after "2" is
            // popped.
            Assert.Equal("2", redis.ListLeftPop<ExchangeMessage>(lifo).UniqueKey);

            // Starting from ["1"], this right push gives ["1","3"]. Right pops then return "3" and
            // "1", and popping the empty list from either end returns null.
            redis.ListRightPush(lifo, new ExchangeMessage("3"));
            Assert.Equal("3", redis.ListRightPop<ExchangeMessage>(lifo).UniqueKey);
            Assert.Equal("1", redis.ListRightPop<ExchangeMessage>(lifo).UniqueKey);
            Assert.Null(redis.ListLeftPop<ExchangeMessage>(lifo));
            Assert.Null(redis.ListRightPop<ExchangeMessage>(lifo));
        }

        [Fact]
        public void KeyExpireGivesAStoredKeyATimeToLive()
        {
            var key = NewKey("expire");
            redis.Do(db => db.StringSet(key, "v"));
            // A key stored without expiry has no time to live, so null is expected.
            Assert.Null(redis.Do(db => db.KeyTimeToLive(key)));

            redis.KeyExpire(key, TimeSpan.FromMinutes(1));
            var ttl = redis.Do(db => db.KeyTimeToLive(key));
            // The lower bound of one second allows for time passing between setting the expiry and
            // reading it.
            Assert.InRange(ttl.Value, TimeSpan.FromSeconds(1), TimeSpan.FromMinutes(1));
        }

        private TaskCompletionSource<MCPRParam> SubscribeFor(string channel)
        {
            // RunContinuationsAsynchronously keeps code waiting on the task from running inside
            // the subscriber callback.
            var received = new TaskCompletionSource<MCPRParam>(TaskCreationOptions.RunContinuationsAsynchronously);
            redis.Subscribe(channel, (ch, value) =>
                received.TrySetResult((MCPRParam)RedisSerializer.Deserialize<ExchangeMessage>(value)));
            return received;
        }

        [Fact]
        public void PublishReachesSubscribersUntilUnsubscribe()
        {
            var channel = "LorleNo.Tests.Channel";
            var received = SubscribeFor(channel);
            var param = new MCPRParam { MessageType = ExternalMessageType.GetMCPRImage, WindowCenter = 40 };

            // `Publish` returns the number of receivers; 1 holds only while this test's
            // subscription is the only one on the channel.
            Assert.Equal(1, redis.Publish<ExchangeMessage>(channel, param));
            Assert.True(received.Task.Wait(TimeSpan.FromSeconds(5)));
            Assert.Equal(param.UniqueKey, received.Task.Result.UniqueKey);
            Assert.Equal(40, received.Task.Result.WindowCenter);

            redis.Unsubscribe(channel);
            Assert.Equal(0, redis.Publish<ExchangeMessage>(channel, param));
        }

        [Fact]
        public void UnsubscribeAllLeavesNoReceivers()
        {
            // The returned sources are dropped, because only the receiver count after
            // `UnsubscribeAll` is checked.
            SubscribeFor("LorleNo.Tests.All1");
            SubscribeFor("LorleNo.Tests.All2");
            redis.UnsubscribeAll();
            Assert.Equal(0, redis.Publish("LorleNo.Tests.All1", new ExchangeMessage()));
            Assert.Equal(0, redis.Publish("LorleNo.Tests.All2", new ExchangeMessage()));
        }
    }
}
