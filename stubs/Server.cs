// Plain stand-in for the Security sign-in server: a JWT for "login NAME", else "unknown request: LINE".
#:package System.IdentityModel.Tokens.Jwt@8.23.0
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Net.Sockets;
using System.Security.Claims;

var listener = new TcpListener(IPAddress.Loopback, 6789);
listener.Start();
while (true)
{
    using var client = listener.AcceptTcpClient();
    var reader = new StreamReader(client.GetStream());
    var writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
    for (string? line; (line = reader.ReadLine()) != null;)
        writer.WriteLine(line.StartsWith("login ")
            ? new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: [new Claim("name", line[6..])]))
            : "unknown request: " + line);
}
