using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Configuration;
using Microsoft.JSInterop;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Net.Http.Json;
using System.Web;
using Microsoft.AspNetCore.Components;
using Bit.BlazorUI;
using Newtonsoft.Json;
using System.Text.Encodings.Web;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using ObroZa.Client.Core.Services;
using ObroZa.Shared.Services;

namespace ObroZa.Client.Core.Controllers
{
    /// <summary>
    /// Base interface for all api controllers
    /// </summary>
    public interface IAppController
    {
        /// <summary>
        /// Add a query string item to http calls
        /// </summary>
        /// <param name="key">Query string key</param>
        /// <param name="value">Query string value</param>
        void AddQueryString(string key, object value)
        {

        }

        /// <summary>
        /// Add query string items to http calls
        /// </summary>
        /// <param name="queryString">Query string items</param>
        void AddQueryStrings(Dictionary<string, object> queryString)
        {

        }
    }
}
