using System.Media;
using System.Text;

namespace laike.Common
{
    /// <summary>取网页内容</summary>
    public class WebClient
    {
        public string GetHtml(string url)
        {
            System.Net.WebClient client = new System.Net.WebClient();
            client.Encoding = Encoding.UTF8;
            return client.DownloadString(url);
        }
    }

    /// <summary>播放提示声音；同一时间只放一个声音</summary>
    public class Audio
    {
        private static SoundPlayer player = null;

        public void Play(string wavPath)
        {
            Close();
            player = new SoundPlayer(wavPath);
            player.Play();
        }

        public void Close()
        {
            if (player != null)
            {
                player.Stop();
                player = null;
            }
        }
    }
}
