// Stand-in for the training server, which can't be had here: it serves only the endpoints that
// the launcher calls, from its own data in data/ (users, courses, settings, packages, files).
// The WeChat QR code is a sign-in service and is not rebuilt: getUnlimitedQRCode answers a plain
// PNG, and POST /auth/wechat/scan stands in for a phone scanning that code.
// Start: dotnet run --project stubs/LmsServer -- --urls http://127.0.0.1:5000
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text.Json;
using Common;
using Common.Update;
using Google.Protobuf;
using Microsoft.Extensions.FileProviders;
using Proto;
using Course = Common.Course;
using UserInfo = Common.UserInfo;

var builder = WebApplication.CreateBuilder(args);
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
var app = builder.Build();

var data = Path.Combine(AppContext.BaseDirectory, "data");
var packages = Path.Combine(data, "packages");
T Load<T>(string name) => JsonSerializer.Deserialize<T>(File.ReadAllText(Path.Combine(data, name)));
var users = Load<StubUser[]>("users.json");
var tokens = new ConcurrentDictionary<string, uint>();   // token -> uid of every live login
var scans = new ConcurrentDictionary<string, StubUser>(); // QR code -> the user who scanned it

string BaseUrl(HttpRequest request) => $"{request.Scheme}://{request.Host}";
IResult Error(int status, int code, string message) => Results.Json(new { Code = code, Message = message }, statusCode: status);
UserInfo SignIn(StubUser user)
{
    var token = Guid.NewGuid().ToString("N");
    tokens[token] = user.UID;
    return new UserInfo { UID = user.UID, Username = user.Username, Nickname = user.Nickname, Token = token, AvatarURL = user.AvatarURL };
}
async Task<T> ReadProto<T>(HttpRequest request, MessageParser<T> parser) where T : IMessage<T>
{
    var body = new MemoryStream();
    await request.Body.CopyToAsync(body);
    return parser.ParseFrom(body.ToArray());
}
IResult ProtoReply(IMessage message) => Results.Bytes(message.ToByteArray(), "application/octet-stream");

foreach (var (folder, path) in new[] { ("packages", "/packages"), ("files", "/files"), ("covers", "/lms_api/covers") })
{
    app.UseStaticFiles(new StaticFileOptions
    {
        FileProvider = new PhysicalFileProvider(Path.Combine(data, folder)),
        RequestPath = path,
        ServeUnknownFileTypes = true,
    });
}

app.MapGet("/lms_api/setting", (HttpRequest request) =>
{
    var setting = Load<Setting>("settings.json");
    setting.UpdateServer = BaseUrl(request) + "/files";
    if (setting.DescriptionImageUrl?.StartsWith("/") == true)
        setting.DescriptionImageUrl = BaseUrl(request) + setting.DescriptionImageUrl;
    return setting;
});

app.MapGet("/lms_api/update/check", (HttpRequest request, int deviceId) =>
    new CourseList { Courses = Load<Course[]>("courses.json"), UpdateServer = BaseUrl(request) + "/packages/" });

app.MapGet("/packages/{version}/manifest.json", (string version) =>
{
    var root = Path.GetFullPath(Path.Combine(packages, version));
    if (!root.StartsWith(packages + Path.DirectorySeparatorChar) || !Directory.Exists(root))
        return Results.NotFound();
    return Results.Json(Directory.GetFiles(root, "*", SearchOption.AllDirectories).Select(file => new ManifestEntry
    {
        Path = Path.GetRelativePath(root, file).Replace(Path.DirectorySeparatorChar, '/'),
        Size = new FileInfo(file).Length,
        Md5 = Convert.ToHexString(MD5.HashData(File.ReadAllBytes(file))).ToLowerInvariant(),
    }));
});

app.MapPost("/auth/user/login-with-account", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    var user = users.FirstOrDefault(u => u.Username == form["username"]);
    if (user == null) return Error(404, 200, "帐号不存在");
    if (user.Password != form["password"]) return Error(401, 202, "密码错误");
    return Results.Json(SignIn(user));
});

app.MapGet("/auth/wechat/getUnlimitedQRCode", (string code) =>
    Results.File(Path.Combine(data, "qrcode.png"), "image/png"));

app.MapPost("/auth/wechat/scan", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    var user = users.FirstOrDefault(u => u.Username == form["username"]);
    if (user == null || string.IsNullOrEmpty(form["code"])) return Error(404, 200, "帐号不存在");
    scans[form["code"]] = user;
    return Results.Ok();
});

app.MapGet("/auth/wechat/login_code_result", (string code) =>
    scans.TryRemove(code ?? "", out var user) ? Results.Json(SignIn(user)) : Error(400, 240, "等待扫码"));

app.MapPost("/auth/captcha/retrival", async (HttpRequest request) =>
{
    var phone = (await request.ReadFormAsync())["phoneNumber"].ToString();
    if (!users.Any(u => u.Phone == phone)) return Error(404, 200, "手机号未注册");
    Console.WriteLine($"captcha for {phone}: {RandomNumberGenerator.GetInt32(1000000):D6}");
    return Results.Ok();
});

app.MapPost("/lms_api/service/AuthService/multiplayerLoginTC", async (HttpRequest request) =>
{
    var login = await ReadProto(request, AuthMultiLoginTCReq.Parser);
    var loggedIn = login.Uids.Count > 0 && login.Uids.All(uid => tokens.Values.Contains((uint)uid));
    return ProtoReply(new AuthLoginResp { Code = loggedIn ? ErrorCode.Ok : ErrorCode.EcHasNotLoginRole });
});

app.MapPost("/lms_api/service/AuthService/deviceLogout", async (HttpRequest request) =>
{
    await ReadProto(request, IDReq.Parser);
    var known = tokens.TryRemove(request.Headers["x-api-token"].ToString(), out _);
    return ProtoReply(new Resp { Code = known ? ErrorCode.Ok : ErrorCode.EcHasNotLoginRole });
});

app.Run();

/// <summary>A user of the stand-in's data, with what the real server keeps behind its logins.</summary>
record StubUser(uint UID, string Username, string Nickname, string Password, string Phone, string AvatarURL);
