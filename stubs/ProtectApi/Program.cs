// The backend stand-in's HTTP side: the eight endpoints the app calls, on 127.0.0.1 only.
// Arguments: --port N (0 picks a free one), --state FILE (keeps users and alerts across restarts).
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using ServicesZalvirioProtectV2.Models;

namespace ProtectApi
{
    public static class ProtectApiHost
    {
        public static void Main(string[] args)
        {
            var app = Build(args);
            app.Run();
        }

        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.WebHost.UseUrls("http://127.0.0.1:" + builder.Configuration.GetValue("port", 5080));
            string data = Path.Combine(AppContext.BaseDirectory, "data");
            var backend = new Backend(
                Path.Combine(data, "aseguradora.xml"),
                Path.Combine(data, "promotions.json"),
                builder.Configuration["state"]);
            builder.Services.AddSingleton(backend);

            var app = builder.Build();
            Post<LoginDto>(app, "api/Auth/Login", backend.Login);
            Post<RegisterDto>(app, "api/Auth/CreateUser", backend.CreateUser);
            Post<RecoveryDto>(app, "api/Auth/RecoveryPassword", backend.RecoveryPassword);
            Post<StatusEmail>(app, "api/Poliza/GetExistPolizaEmail", backend.GetExistPolizaEmail);
            Post<RegisterDto>(app, "api/Poliza/ReemplacePoliza", backend.ReemplacePoliza);
            Post<AlertPolizaDto>(app, "api/Poliza/AddAlertPoliza", backend.AddAlertPoliza);

            app.MapPost("api/Poliza/GetInformationPolizaAll", (HttpRequest request, PolizaDto dto) =>
            {
                var usuario = backend.UsuarioDelToken(Token(request));
                if (usuario == null)
                    return Results.Unauthorized();
                return Valid(dto) ? Results.Ok(backend.GetInformationPolizaAll(usuario, dto)) : Results.BadRequest();
            });
            app.MapPost("api/Promotion/GetAll", (HttpRequest request) =>
            {
                if (backend.UsuarioDelToken(Token(request)) == null)
                    return Results.Unauthorized();
                return Results.Ok(new ServicesZalvirioProtectV2.Models.Base.ResultBase<List<Models.ResponseModel.PromotionsResponse>>
                {
                    success = true,
                    message = "",
                    result = backend.Promociones
                });
            });
            return app;
        }

        /// <summary>
        /// A body that misses a [Required] field is refused, as the real API's model validation does.
        /// </summary>
        static void Post<TDto>(WebApplication app, string path, Func<TDto, object> handle)
        {
            app.MapPost(path, (TDto dto) => Valid(dto) ? Results.Ok(handle(dto)) : Results.BadRequest());
        }

        static bool Valid(object dto)
        {
            return dto != null && Validator.TryValidateObject(dto, new ValidationContext(dto), null, true);
        }

        static string Token(HttpRequest request)
        {
            string header = request.Headers.Authorization;
            return header != null && header.StartsWith("Bearer ") ? header.Substring("Bearer ".Length) : null;
        }
    }
}
