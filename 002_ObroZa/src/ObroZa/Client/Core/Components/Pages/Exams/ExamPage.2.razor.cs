#pragma warning disable // Disable all warnings

using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;

namespace ObroZa.Client.Core.Components.Pages.Exams
{
    public partial class ExamPage
    {
        [System.CodeDom.Compiler.GeneratedCode("Bit.SourceGenerators", "8.11.0.1055")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [Inject]
        private IDbContextFactory<global::ObroZa.Client.Core.Data.ExamAppDbContext> InjectedExamDbContextFactory
        {
            get => ExamDbContextFactory;
            set => ExamDbContextFactory = value;
        }

        [System.CodeDom.Compiler.GeneratedCode("Bit.SourceGenerators", "8.11.0.1055")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [Inject]
        private Bit.Butil.Keyboard InjectedKeyboard { get => keyListener; set => keyListener = value; }

        [System.CodeDom.Compiler.GeneratedCode("Bit.SourceGenerators", "8.11.0.1055")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [Inject]
        private ObroZa.Client.Core.Services.Contracts.IPubSubService InjectedPubSub { get => pubSub; set => pubSub = value; }

        [System.CodeDom.Compiler.GeneratedCode("Bit.SourceGenerators", "8.11.0.1055")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [Inject]
        private ObroZa.Client.Core.Services.IWindowEventsService InjectedWindowEvents { get => windowEvents; set => windowEvents = value; }

        [System.CodeDom.Compiler.GeneratedCode("Bit.SourceGenerators", "8.11.0.1055")]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public override Task SetParametersAsync(ParameterView parameters)
        {
            var qlk = (parameters.ToDictionary() as Dictionary<string, object?>)!;

            foreach (var kvp in qlk)
            {
                switch (kvp.Key)
                {
                    case nameof(ExamId):
                        ExamId = kvp.Value is null ? default : (int)kvp.Value;
                        qlk.Remove(kvp.Key);
                        break;
                }
            }

            return base.SetParametersAsync(ParameterView.FromDictionary(qlk));
        }
    }
}
