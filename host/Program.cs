/*
 * Starts the host: builds the ABP module tree, initializes it on the built provider before any
 * request, then installs ErrorResponses ahead of the mapped endpoints so that it wraps them.
 */
using IxvoLio.Abp.LowCode;
using IxvoLio.Abp.LowCode.HttpApi.Host;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;

var builder = WebApplication.CreateBuilder(args);
await builder.Services.AddApplicationAsync<LowCodeApplicationModule>();
var app = builder.Build();
await app.Services.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().InitializeAsync(app.Services);
app.Use(ErrorResponses.WriteAsync);
app.MapAppServices(typeof(LowCodeApplicationModule).Assembly, "api/" + LowCodeRemoteServiceConsts.ModuleName);
await app.RunAsync();

/// <summary>
/// The entry point, named so that tests can host it.
/// </summary>
public partial class Program
{
}
