// Stand-in for the outside library CCI_Library: the web request and response holders, a byte
// buffer and the conversions this project calls.
using System.Collections.Generic;
using System.Text;
using Crestron.SimplSharp.Net.Https;

namespace CCI_Library
{
    public class WebRequest
    {
        public object type;
        public string path;
        /// <summary>
        /// In seconds.
        /// </summary>
        public int timeOut = 10;
        public bool timeOutEnabled = true;
        public bool peerVerification;
        public bool hostVerification;
        public bool keepAlive;
        public List<object> headers = new List<object>();
        public string data;

        public WebRequest(RequestType type, string path)
        {
            this.type = type;
            this.path = path;
        }

        public void AddHttpsHeader(string name, string value)
        {
            headers.Add(new HttpsHeader(name, value));
        }

        public void AddData(string data)
        {
            this.data = data;
        }
    }

    public class WebResponse
    {
        public int code;
        public ByteBuffer data;
        public string content;

        public WebResponse(int code, ByteBuffer data, string content)
        {
            this.code = code;
            this.data = data;
            this.content = content;
        }
    }

    public class ByteBuffer
    {
        List<byte> bytes = new List<byte>();

        public void Append(byte[] data)
        {
            bytes.AddRange(data);
        }
    }

    public static class Extensions
    {
        public static byte[] toByteArray(this string value)
        {
            return Encoding.UTF8.GetBytes(value);
        }

        public static ushort ToCrestronBool(this bool value)
        {
            return (ushort)(value ? 1 : 0);
        }

        public static bool FromCrestronBool(this ushort value)
        {
            return value != 0;
        }
    }
}
