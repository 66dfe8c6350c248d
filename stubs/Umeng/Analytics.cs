// Stand-in for the Umeng analytics SDK's Analytics class, written for this project.
// Only the distribution channel id is kept; it comes from the environment variable UMENG_CHANNEL.
using System;

namespace Umeng
{
    public class Analytics
    {
        public static string ChannelId
        {
            get { return Environment.GetEnvironmentVariable("UMENG_CHANNEL") ?? string.Empty; }
        }
    }
}
