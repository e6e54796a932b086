/*
 * Middleware that wraps the rest of the pipeline and turns an escaping exception into a JSON
 * error. Bad input (validation, JSON, format, bad request or Dynamic LINQ parse errors) gives 400,
 * KeyNotFoundException gives 404, and user-friendly and business exceptions give 403. Anything
 * else gives 500 with a fixed message, and its details are only logged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq.Dynamic.Core.Exceptions;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Volo.Abp;

namespace IxvoLio.Abp.LowCode.HttpApi.Host
{
    /// <summary>
    /// Answers a failed call as ABP does: { "error": { "message": ... } } with the status of its kind.
    /// </summary>
    public static class ErrorResponses
    {
        public static async Task WriteAsync(HttpContext context, Func<Task> next)
        {
            // An exception thrown after the response has started is not caught, because its status
            // can no longer change.
            try
            {
                await next();
            }
            catch (Exception exception) when (!context.Response.HasStarted)
            {
                var (status, message) = exception switch
                {
                    ValidationException or JsonException or FormatException or BadHttpRequestException or ParseException => (StatusCodes.Status400BadRequest, exception.Message),
                    KeyNotFoundException => (StatusCodes.Status404NotFound, exception.Message),
                    IUserFriendlyException or IBusinessException => (StatusCodes.Status403Forbidden, exception.Message),
                    _ => (StatusCodes.Status500InternalServerError, "An internal error occurred during your request!")
                };
                if (status == StatusCodes.Status500InternalServerError)
                {
                    context.RequestServices.GetRequiredService<ILogger<Program>>().LogError(exception, "Request failed");
                }
                context.Response.StatusCode = status;
                await context.Response.WriteAsJsonAsync(new { error = new { message } });
            }
        }
    }
}
