using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using EvmeVio.OAuth;
using EvmeVio.OAuth.Deferred;
using EvmeVio.OAuth.Json;
using Authorization = EvmeVio.OAuth.Authorization;
using Xunit;

namespace EvmeVio.Tests.Leaves
{
    public class OAuthTests
    {
        /// <summary>
        /// Sign-in with an API key: the key is decrypted to user name and password, sent to the
        /// token endpoint (a stand-in on this machine), and the JSON answer is parsed into the
        /// authorization, which is stored encrypted and read back.
        /// </summary>
        [Fact]
        public void ApiKeySignInParsesTheTokenAnswer()
        {
            int port = LocalPort.Free();

            string urlBase = Configuration.UrlBase;
            using (var server = new HttpListener())
            {
                server.Prefixes.Add($"http://127.0.0.1:{port}/");
                server.Start();
                string requestBody = null;
                var tokenEndpoint = Task.Run(() =>
                {
                    var context = server.GetContext();
                    using (var reader = new StreamReader(context.Request.InputStream))
                        requestBody = reader.ReadToEnd();
                    var body = Encoding.UTF8.GetBytes("{\"access_token\":\"at-1\",\"token_type\":\"bearer\",\"expires_in\":3600,\"refresh_token\":\"rt-1\"}");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                try
                {
                    Configuration.UrlBase = $"http://127.0.0.1:{port}/";
                    string apiKey = new AuthUser { Username = "anna", Password = "geheim" }.ToApiKey();

                    Authorization authorization = new EvmeVio.OAuth.OAuth("client", "secret", "api").Authorize(apiKey);

                    Assert.True(tokenEndpoint.Wait(10000));
                    Assert.Contains("username=anna", requestBody);
                    Assert.Contains("password=geheim", requestBody);
                    Assert.Contains("grant_type=password", requestBody);
                    Assert.Equal("at-1", authorization.AccessToken);
                    Assert.Equal("rt-1", authorization.RefreshToken);
                    Assert.InRange(authorization.AccessTokenValidUntil, DateTime.Now.AddSeconds(3500), DateTime.Now.AddSeconds(3600));

                    Authorization stored = Authorization.FromString(authorization.ToString());
                    Assert.Equal("at-1", stored.AccessToken);
                    Assert.Equal(authorization.AccessTokenValidUntil, stored.AccessTokenValidUntil);
                }
                finally
                {
                    Configuration.UrlBase = urlBase;
                }
            }
        }

        [Fact]
        public void ApiKeyGivesBackCredentialsWithQuotesAndBackslashes()
        {
            AuthUser user = AuthUser.CreateFromApiKey(new AuthUser { Username = "an\"na", Password = "ge\\heim\\" }.ToApiKey());

            Assert.Equal("an\"na", user.Username);
            Assert.Equal("ge\\heim\\", user.Password);
        }

        /// <summary>
        /// A token answer laid out over several lines: a number before a line break is read.
        /// </summary>
        [Fact]
        public void TokenAnswerWithLineBreaksIsParsed()
        {
            const string answer = "{\n\"access_token\":\"at-1\",\n\"expires_in\":3600\n}";
            var parser = new JsmnParser();
            var tokens = parser.BuildValueTokens(parser.Parse(answer.ToCharArray(), answer.Length), answer);

            Assert.Equal("3600", tokens[0].Children.Single(c => c.Value == "expires_in").Children[0].Value);
        }

        /// <summary>
        /// The deferred helper runs the work on its own thread: progress reports reach the
        /// progress and always callbacks, the result the done callbacks, an exception the fail
        /// callbacks. The work waits until the callbacks are registered, as the sign-in waits for
        /// the browser.
        /// </summary>
        [Fact]
        public void DeferredWorkReportsProgressResultAndFailure()
        {
            var registered = new ManualResetEventSlim();
            var finished = new CountdownEvent(2);
            var progress = new List<double>();
            int done = 0;
            Exception failed = null;

            DefferedHelper.When<int, Exception, double>(report =>
                {
                    registered.Wait();
                    report(0.5);
                    return 42;
                })
                .Progress(p => progress.Add(p))
                .Done(r => { done = r; finished.Signal(); });
            DefferedHelper.When<int, Exception, double>(() =>
                {
                    registered.Wait();
                    throw new InvalidOperationException("no token");
                })
                .Fail(e => { failed = e; finished.Signal(); });
            registered.Set();

            Assert.True(finished.Wait(10000));
            Assert.Equal(new[] { 0.5 }, progress);
            Assert.Equal(42, done);
            Assert.Equal("no token", failed.Message);
        }

        /// <summary>
        /// Callbacks registered after the work has already finished still get its result.
        /// </summary>
        [Fact]
        public void CallbacksRegisteredAfterTheWorkFinishedStillRun()
        {
            Thread worker = null;
            var promise = DefferedHelper.When<int, Exception, double>(() => { worker = Thread.CurrentThread; return 42; });
            SpinWait.SpinUntil(() => worker != null, 10000);
            Assert.True(worker.Join(10000));

            int done = 0;
            promise.Done(r => done = r);
            Assert.Equal(42, done);
        }
    }
}
