/*
 * Exposes the application's service interfaces as minimal-API endpoints found by reflection.
 * Routes derives a verb and a path for each interface method. It keeps, per interface, a set of
 * taken verb-and-path pairs so that overloads get distinct paths, and MapAppServices registers the
 * results. Per request, InvokeAsync binds each parameter through BindAsync and validates the bound
 * DTOs by their annotations. It then calls the method on the service resolved from the request's
 * scope and writes the awaited result as JSON, or 204 when there is none.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Services;
using Volo.Abp.Content;

namespace IxvoLio.Abp.LowCode.HttpApi.Host
{
    /// <summary>
    /// Serves every method of every app-service interface that the application implements, as ABP's
    /// conventional controllers would: api/{module}/{service}[/{id}][/{action}], the verb from the method
    /// name. A FilterDto, dictionary or list comes as a JSON body (POST unless an Update, and then the
    /// action keeps its whole name); a DTO of a GET comes from the query string; one that carries a file is
    /// a multipart form. Where an overload would take a route already taken, "by-" and its parameters
    /// are added.
    /// </summary>
    public static class AppServiceEndpoints
    {
        /// <summary>
        /// Web defaults, used both for reading bodies and for writing results: camelCase names out,
        /// case-insensitive names in.
        /// </summary>
        private static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);

        /// <summary>
        /// The verb of a method name's prefix, and whether the prefix leaves the action name.
        /// </summary>
        private static readonly (string Prefix, string Verb, bool Strip)[] Verbs =
        {
            ("GetList", "GET", true), ("GetAll", "GET", true), ("Get", "GET", true), ("Find", "GET", false), ("Exist", "GET", false),
            ("Create", "POST", true), ("Insert", "POST", true), ("Update", "PUT", true), ("Delete", "DELETE", true)
        };

        public static IEnumerable<(string Verb, string Route, Type Contract, MethodInfo Method)> Routes(Assembly assembly, string root)
        {
            // Each service class needs exactly one interface named "I" plus its own name; Single
            // throws otherwise, once the lazy sequence is enumerated at startup.
            var contracts = assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && typeof(IApplicationService).IsAssignableFrom(t))
                .Select(t => t.GetInterfaces().Single(i => i.Name == "I" + t.Name));
            foreach (var contract in contracts)
            {
                // Drops the leading "I" and as many trailing characters as "AppService" has, so
                // IApplyFieldGroupAppService gives {root}/apply-field-group.
                var controller = $"{root}/{Kebab(contract.Name[1..^"AppService".Length])}";
                var taken = new HashSet<string>();
                // An interface's GetMethods omits inherited members, so those (the CRUD methods)
                // are listed first; this order decides which overload keeps the plain route.
                foreach (var method in contract.GetInterfaces().SelectMany(i => i.GetMethods()).Concat(contract.GetMethods()))
                {
                    var name = method.Name.EndsWith("Async") ? method.Name[..^5] : method.Name;
                    // First match wins, so GetList and GetAll must stay ahead of Get. A name
                    // matching no prefix gets the default tuple: a null verb, made POST, and no
                    // strip.
                    var (prefix, verb, strip) = Verbs.FirstOrDefault(v => name.StartsWith(v.Prefix));
                    verb ??= "POST";
                    var parameters = method.GetParameters();
                    // A GET or DELETE method with a body parameter turns POST and skips the strip,
                    // so it keeps its prefix: GetListAsync(FilterDto) gives POST .../get-list.
                    if (parameters.Any(p => IsBody(p.ParameterType)) && verb != "PUT" && verb != "POST")
                    {
                        verb = "POST";
                    }
                    else if (strip)
                    {
                        name = name[prefix.Length..];
                    }
                    // For example, UpdateAsync(Guid id, dto) gives PUT {controller}/{id}, and
                    // ApplyListAsync, matching no prefix, gives POST {controller}/apply-list.
                    var route = controller + (parameters.Any(IsRouteId) ? "/{id}" : "") + (name.Length > 0 ? "/" + Kebab(name) : "");
                    // Both ConvertDataModelAsync overloads give POST .../convert-data-model; the
                    // one listed later gets /by- plus its parameter parts, /by-field-id for the
                    // ConvertDataModelByFieldIdDto one.
                    if (!taken.Add(verb + route))
                    {
                        route += "/by-" + string.Join("-and-", parameters.Select(Part));
                        taken.Add(verb + route);
                    }
                    yield return (verb, route, contract, method);
                }
            }
        }

        public static void MapAppServices(this WebApplication app, Assembly assembly, string root)
        {
            foreach (var (verb, route, contract, method) in Routes(assembly, root))
            {
                app.MapMethods(route, new[] { verb }, (HttpContext context) => InvokeAsync(context, contract, method));
            }
        }

        private static async Task InvokeAsync(HttpContext context, Type contract, MethodInfo method)
        {
            var arguments = new List<object>();
            foreach (var parameter in method.GetParameters())
            {
                var argument = await BindAsync(context, parameter);
                // Only DTOs are validated, against every attribute of their own properties but not
                // of nested objects; simple values, FilterDto and collections are not.
                if (argument != null && !IsSimple(parameter.ParameterType) && !IsBody(parameter.ParameterType))
                {
                    var errors = new List<ValidationResult>();
                    if (!Validator.TryValidateObject(argument, new ValidationContext(argument), errors, true))
                    {
                        throw new ValidationException(string.Join(" ", errors.Select(e => e.ErrorMessage)));
                    }
                }
                arguments.Add(argument);
            }
            var service = context.RequestServices.GetRequiredService(contract);
            Task task;
            try
            {
                // Unwrapped so that ErrorResponses maps the service's own exception; an exception
                // thrown inside an async body surfaces at the await instead.
                task = (Task)method.Invoke(service, arguments.ToArray())!;
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException!;
            }
            await task;
            // Task<T>'s Result, read after the await so it never blocks; a plain Task, or a null
            // result, ends as 204.
            var result = method.ReturnType.IsGenericType ? task.GetType().GetProperty("Result")!.GetValue(task) : null;
            if (context.Response.HasStarted)
            {
                return;
            }
            if (result == null)
            {
                context.Response.StatusCode = StatusCodes.Status204NoContent;
                return;
            }
            await context.Response.WriteAsJsonAsync(result, result.GetType(), Json);
        }

        private static async Task<object> BindAsync(HttpContext context, ParameterInfo parameter)
        {
            var type = parameter.ParameterType;
            var request = context.Request;
            if (IsSimple(type))
            {
                var value = IsRouteId(parameter) ? request.RouteValues["id"]?.ToString() : (string)request.Query[parameter.Name!];
                if (type.IsArray)
                {
                    // ?codes=a&codes=b gives ["a","b"]; a missing key gives null, not the default.
                    return request.Query.ContainsKey(parameter.Name!) ? request.Query[parameter.Name!].ToArray() : null;
                }
                // A missing value takes the declared default, else default(T), so an absent int
                // gives 0.
                return value == null ? Default(parameter) : Convert(type, value);
            }
            // FilterDto and collections come from the JSON body, as does any other DTO of a
            // non-GET method that carries no file.
            if (IsBody(type) || (request.Method != "GET" && !HasFile(type)))
            {
                return request.ContentLength > 0 || request.Headers.TransferEncoding.Count > 0
                    ? await JsonSerializer.DeserializeAsync(request.Body, type, Json)
                    : Default(parameter);
            }
            var form = HasFile(type) ? await request.ReadFormAsync() : null;
            // Properties with no matching key keep their initializers, so MaxResultCount stays 10.
            var input = Activator.CreateInstance(type)!;
            // Keys match case-insensitively, and repeated values are joined with commas by the
            // string cast; an absent key leaves the property as it is.
            foreach (var property in type.GetProperties().Where(p => p.CanWrite))
            {
                if (property.PropertyType == typeof(IRemoteStreamContent))
                {
                    // Falls back to the first uploaded file, which can fill several stream
                    // properties that have no file of their own name.
                    var file = form!.Files.GetFile(property.Name) ?? form.Files.FirstOrDefault();
                    property.SetValue(input, file == null ? null : new RemoteStreamContent(file.OpenReadStream(), file.FileName, file.ContentType));
                }
                else if ((string)(form != null ? form[property.Name] : request.Query[property.Name]) is { } value)
                {
                    property.SetValue(input, Convert(property.PropertyType, value));
                }
            }
            return input;
        }

        private static object Convert(Type type, string value)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            // Empty text gives null for any non-string type, so ?age= leaves an int? null.
            return value.Length == 0 && target != typeof(string)
                ? null
                : TypeDescriptor.GetConverter(target).ConvertFromInvariantString(value);
        }

        private static object Default(ParameterInfo parameter) =>
            parameter.HasDefaultValue ? parameter.DefaultValue : parameter.ParameterType.IsValueType ? Activator.CreateInstance(parameter.ParameterType) : null;

        private static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(Guid) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(string[]);
        }

        private static bool IsBody(Type type) =>
            type == typeof(FilterDto) || (typeof(IEnumerable).IsAssignableFrom(type) && !IsSimple(type));

        private static bool HasFile(Type type) => type.GetProperties().Any(p => p.PropertyType == typeof(IRemoteStreamContent));

        private static bool IsRouteId(ParameterInfo parameter) => parameter.Name == "id" && IsSimple(parameter.ParameterType);

        private static string Part(ParameterInfo parameter)
        {
            // tableId gives table-id. ConvertDataModelByFieldIdDto gives
            // convert-data-model-by-field-id, which is cut after the last -by- to field-id.
            if (IsSimple(parameter.ParameterType) || IsBody(parameter.ParameterType))
            {
                return Kebab(parameter.Name!);
            }
            var name = Kebab(parameter.ParameterType.Name.Replace("Dto", ""));
            var by = name.LastIndexOf("-by-", StringComparison.Ordinal);
            return by < 0 ? name : name[(by + 4)..];
        }

        /// <summary>
        /// Puts a hyphen before every capital but the first character, then lowercases: GetList
        /// gives get-list, and ABC gives a-b-c.
        /// </summary>
        private static string Kebab(string name) => Regex.Replace(name, "(?<!^)([A-Z])", "-$1").ToLowerInvariant();
    }
}
