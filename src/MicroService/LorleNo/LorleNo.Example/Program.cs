/*
 * Runs a command-line check of the MPR channel round trip. It turns a key point string and two
 * window values into an `MCPRParam`, subscribes to `ChannelCommom.ChannelMPR`, publishes the
 * message on that same channel, and waits up to five seconds for the handler to see it. The
 * subscription is made before the publish so that the program's own message can reach it. The
 * process returns 0 when a message arrives, 1 on timeout and 2 on too few arguments.
 */
using LorleNo.Protocol;
using LorleNo.Protocol.MPVR;
using System;
using System.Linq;
using System.Threading;

namespace LorleNo.Example
{
    public class Program
    {
        // 用法: LorleNo.Example "x,y|x,y|" 窗位 窗宽
        public static int Main(string[] args)
        {
            // Fewer than three arguments gives exit code 2; any arguments past the third are
            // ignored.
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: LorleNo.Example \"x,y|x,y|\" windowCenter windowWidth");
                return 2;
            }

            // Convert.ToInt32 throws FormatException on a non-numeric window value, so bad input
            // ends in an exception rather than one of the exit codes.
            var query = new RebuildQuery
            {
                KeyPoint = args[0],
                WindowCenter = Convert.ToInt32(args[1]),
                WindowWidth = Convert.ToInt32(args[2])
            };
            MCPRParam param = ParamCreator.CreateMCPRParam(query);

            var redis = PelbeDexRedisStackBase.GetInstance();
            var received = new ManualResetEventSlim();
            // The handler runs on a Redis callback thread, so it signals `received` instead of
            // returning a value; it prints "none" when the message carries no key points.
            redis.Subscribe(ChannelCommom.ChannelMPR, (channel, message) =>
            {
                var msg = (MCPRParam)RedisSerializer.Deserialize<ExchangeMessage>(message);
                var points = msg.KeyPoints == null ? "none" : string.Join(" ", msg.KeyPoints.Select(p => "(" + p.X + "," + p.Y + ")"));
                Console.WriteLine("received on " + channel + ": " + msg.MessageType + ", key points " + points
                    + ", window center " + msg.WindowCenter + ", window width " + msg.WindowWidth);
                received.Set();
            });
            redis.Publish<ExchangeMessage>(ChannelCommom.ChannelMPR, param);

            // Unsubscribe happens on both the success and the timeout path, before the exit code
            // is chosen.
            bool ok = received.Wait(TimeSpan.FromSeconds(5));
            redis.Unsubscribe(ChannelCommom.ChannelMPR);
            if (!ok)
            {
                Console.Error.WriteLine("nothing received on " + ChannelCommom.ChannelMPR);
                return 1;
            }
            return 0;
        }
    }
}
