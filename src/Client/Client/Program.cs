/*
 * Sends each typed console line to a TCP server on localhost port 6789 and prints its one-line
 * reply, decoding the reply as a JWT when it has token form.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Net.Sockets;

namespace Client
{
    class Program
    {
        static void Main(string[] args)
        {
            TcpClient client = new TcpClient("localhost", 6789);
            Stream stream = client.GetStream();
            var sr = new StreamReader(stream);
            var sw = new StreamWriter(stream);
            // Flushing on each write sends the line before ReadLine blocks waiting for the reply.
            sw.AutoFlush = true;
            string text = Console.ReadLine();
            var tokenHandler = new JwtSecurityTokenHandler();

            // Null at end of input or an empty line ends the session.
            while (!string.IsNullOrEmpty(text))
            {
                sw.WriteLine(text);
                string line = sr.ReadLine();
                if (tokenHandler.CanReadToken(line))
                {
                    Console.WriteLine("tokenString: " + line);
                    Console.WriteLine("token details: " + tokenHandler.ReadJwtToken(line));
                }
                else
                {
                    Console.WriteLine("Server Says: " + line);
                }

                text = Console.ReadLine();
            }
            stream.Close();
            client.Close();
        }
    }
}
