// Stand-in for Bit.SourceGenerators' [AutoInject] generator (the real package is not served here).
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Text;
using System.Threading;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace Bit.SourceGenerators
{
    /// <summary>
    /// For each partial class with [AutoInject] fields or properties: a Blazor component gets one private
    /// [Inject] property per member (InjectedName, wrapping the member); any other class that declares no
    /// constructor taking services gets one taking one parameter per member (its base class's [AutoInject]
    /// members first, passed to base(...)).
    /// </summary>
    [Generator(LanguageNames.CSharp)]
    public sealed class AutoInjectGenerator : IIncrementalGenerator
    {
        private const string AttributeMetadataName = "Microsoft.Extensions.DependencyInjection.AutoInjectAttribute";
        private const string GeneratedAttributes =
            "[global::System.CodeDom.Compiler.GeneratedCode(\"Bit.SourceGenerators\", \"stub\")]\n" +
            "[global::System.Diagnostics.DebuggerNonUserCode]\n" +
            "[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]\n";

        private static readonly SymbolDisplayFormat TypeFormat = SymbolDisplayFormat.FullyQualifiedFormat
            .AddMiscellaneousOptions(SymbolDisplayMiscellaneousOptions.IncludeNullableReferenceTypeModifier);

        /// <summary>Both possible outputs for one class; which is used depends on the .razor files seen.</summary>
        private sealed record Candidate(string HintName, string ClassName, string Directories, bool IsComponent, string ComponentSource, string? CtorSource);

        public void Initialize(IncrementalGeneratorInitializationContext context)
        {
            var candidates = context.SyntaxProvider.ForAttributeWithMetadataName(AttributeMetadataName,
                    static (node, _) => node is VariableDeclaratorSyntax or PropertyDeclarationSyntax,
                    static (ctx, ct) => ctx.TargetSymbol.ContainingType is { } type ? Build(type, ct) : null)
                .Where(static c => c is not null)
                .Collect();

            // A partial class with no [AutoInject] member of its own still needs a constructor that hands
            // its base class's injected services on, when the base class gets one from this generator.
            var derived = context.SyntaxProvider.CreateSyntaxProvider(
                    static (node, _) => node is ClassDeclarationSyntax { BaseList: not null } c && c.Modifiers.Any(SyntaxKind.PartialKeyword),
                    static (ctx, ct) => ctx.SemanticModel.GetDeclaredSymbol(ctx.Node, ct) is INamedTypeSymbol type ? BuildDerived(type) : null)
                .Where(static c => c is not null)
                .Collect();
            candidates = candidates.Combine(derived).Select(static (pair, _) => pair.Left.AddRange(pair.Right));

            // A class declared in Foo.razor.cs whose base class is only named in Foo.razor (which the Razor
            // generator compiles, unseen by this one) is recognised by a Foo.razor beside its declaration.
            var razorFiles = context.AdditionalTextsProvider
                .Select(static (text, _) => text.Path.Replace('\\', '/'))
                .Where(static path => path.EndsWith(".razor", System.StringComparison.OrdinalIgnoreCase))
                .Collect();

            context.RegisterSourceOutput(candidates.Combine(razorFiles), static (spc, input) =>
            {
                var seen = new HashSet<string>();
                foreach (var c in input.Left)
                {
                    if (c is null || !seen.Add(c.HintName)) continue;
                    var isComponent = c.IsComponent || c.Directories.Split('|').Any(dir => input.Right.Contains(dir + "/" + c.ClassName + ".razor"));
                    var source = isComponent ? c.ComponentSource : c.CtorSource;
                    if (source is not null) spc.AddSource(c.HintName, source);
                }
            });
        }

        private static Candidate? Build(INamedTypeSymbol type, CancellationToken ct)
        {
            if (type.TypeKind != TypeKind.Class || !IsPartialChain(type)) return null;
            var own = AutoInjectMembers(type);
            if (own.Count == 0) return null;
            ct.ThrowIfCancellationRequested();

            var hint = new string(type.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat).Replace("global::", "")
                .Select(ch => char.IsLetterOrDigit(ch) || ch == '.' ? ch : '_').ToArray()) + ".AutoInject.g.cs";
            var dirs = string.Join("|", type.DeclaringSyntaxReferences.Select(r => r.SyntaxTree.FilePath.Replace('\\', '/'))
                .Select(p => p.Substring(0, System.Math.Max(0, p.LastIndexOf('/')))).Distinct());
            return new Candidate(hint, type.Name, dirs, IsComponent(type), Wrap(type, ComponentBody(type, own)), CtorBody(type, own) is { } body ? Wrap(type, body) : null);
        }

        private static Candidate? BuildDerived(INamedTypeSymbol type)
        {
            if (type.TypeKind != TypeKind.Class || !IsPartialChain(type) || IsComponent(type) || AutoInjectMembers(type).Count > 0) return null;
            if (BaseParameters(type.BaseType).Count == 0) return null;
            var hint = new string(type.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat).Replace("global::", "")
                .Select(ch => char.IsLetterOrDigit(ch) || ch == '.' ? ch : '_').ToArray()) + ".AutoInject.g.cs";
            return CtorBody(type, new List<ISymbol>()) is { } body ? new Candidate(hint, type.Name, "", false, "", Wrap(type, body)) : null;
        }

        private static string ComponentBody(INamedTypeSymbol type, List<ISymbol> members)
        {
            var taken = new HashSet<string>(type.MemberNames);
            var sb = new StringBuilder();
            foreach (var m in members)
            {
                var name = "Injected" + Pascal(m.Name);
                for (var i = 2; !taken.Add(name); i++) name = "Injected" + Pascal(m.Name) + i;
                sb.Append(GeneratedAttributes)
                  .Append("[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]\n")
                  .Append("[global::Microsoft.AspNetCore.Components.InjectAttribute]\n")
                  .Append($"private {MemberType(m).ToDisplayString(TypeFormat)} {name} {{ get => {Id(m.Name)}; set => {Id(m.Name)} = value; }}\n\n");
            }
            return sb.ToString();
        }

        private static string? CtorBody(INamedTypeSymbol type, List<ISymbol> own)
        {
            var baseMembers = BaseParameters(type.BaseType);
            var all = baseMembers.Concat(own.Select(m => (Type: MemberType(m), Name: m.Name))).ToList();
            // A class that declares a constructor taking services injects them itself.
            if (type.InstanceConstructors.Any(c => !c.IsImplicitlyDeclared && c.Parameters.Length > 0))
                return null;

            var names = new List<string>();
            foreach (var m in all)
            {
                var baseName = Camel(m.Name.TrimStart('_'));
                if (baseName.Length == 0) baseName = "value";
                var name = baseName;
                for (var i = 2; names.Contains(name); i++) name = baseName + i;
                names.Add(name);
            }
            var parameters = string.Join(",\n    ", all.Select((m, i) => $"{m.Type.ToDisplayString(TypeFormat)} {Id(names[i])}"));
            var sb = new StringBuilder(GeneratedAttributes).Append($"public {Id(type.Name)}(\n    {parameters})\n");
            if (baseMembers.Count > 0) sb.Append($"    : base({string.Join(", ", names.Take(baseMembers.Count).Select(Id))})\n");
            sb.Append("{\n");
            for (var i = baseMembers.Count; i < all.Count; i++) sb.Append($"    this.{Id(all[i].Name)} = {Id(names[i])};\n");
            return sb.Append("}\n").ToString();
        }

        /// <summary>
        /// What the constructor this generator gives <paramref name="type"/> takes: from its members when it
        /// is compiled here, from its generated constructor when it comes from a referenced assembly.
        /// </summary>
        private static List<(ITypeSymbol Type, string Name)> BaseParameters(INamedTypeSymbol? type)
        {
            if (type is null) return new List<(ITypeSymbol, string)>();
            if (!type.DeclaringSyntaxReferences.IsEmpty) return CtorMembers(type).Select(m => (MemberType(m), m.Name)).ToList();
            var generated = type.InstanceConstructors.FirstOrDefault(c => c.GetAttributes().Any(a =>
                a.AttributeClass?.Name == "GeneratedCodeAttribute" && a.ConstructorArguments.FirstOrDefault().Value as string == "Bit.SourceGenerators"));
            return generated is null ? new List<(ITypeSymbol, string)>() : generated.Parameters.Select(p => (p.Type, p.Name)).ToList();
        }

        /// <summary>The parameters of the constructor this generator gives <paramref name="type"/>, if it gives one.</summary>
        private static List<ISymbol> CtorMembers(INamedTypeSymbol? type)
        {
            if (type is null || type.DeclaringSyntaxReferences.IsEmpty || !IsPartialChain(type) || IsComponent(type)) return new List<ISymbol>();
            var own = AutoInjectMembers(type);
            return own.Count == 0 ? own : CtorMembers(type.BaseType).Concat(own).ToList();
        }

        private static List<ISymbol> AutoInjectMembers(INamedTypeSymbol type) => type.GetMembers()
            .Where(m => !m.IsStatic && !m.IsImplicitlyDeclared && m is IFieldSymbol or IPropertySymbol { IsIndexer: false })
            .Where(m => m.GetAttributes().Any(a => a.AttributeClass?.Name is "AutoInjectAttribute" or "AutoInject"))
            .ToList();

        private static ITypeSymbol MemberType(ISymbol m) => m is IFieldSymbol f ? f.Type : ((IPropertySymbol)m).Type;

        private static bool IsComponent(INamedTypeSymbol type)
        {
            if (type.AllInterfaces.Any(i => i.ToDisplayString() == "Microsoft.AspNetCore.Components.IComponent")) return true;
            for (var b = type.BaseType; b is not null; b = b.BaseType)
                if (b.Name is "ComponentBase" or "AppComponentBase" or "LayoutComponentBase") return true;
            return false;
        }

        private static bool IsPartialChain(INamedTypeSymbol type)
        {
            for (INamedTypeSymbol? t = type; t is not null; t = t.ContainingType)
                if (!t.DeclaringSyntaxReferences.Any(r => r.GetSyntax() is TypeDeclarationSyntax d && d.Modifiers.Any(SyntaxKind.PartialKeyword)))
                    return false;
            return true;
        }

        /// <summary>Puts <paramref name="body"/> in partial declarations of the type and its containing types.</summary>
        private static string Wrap(INamedTypeSymbol type, string body)
        {
            var chain = new List<INamedTypeSymbol>();
            for (INamedTypeSymbol? t = type; t is not null; t = t.ContainingType) chain.Insert(0, t);
            var sb = new StringBuilder("// <auto-generated/>\n#nullable enable\n\n");
            if (!type.ContainingNamespace.IsGlobalNamespace) sb.Append($"namespace {type.ContainingNamespace.ToDisplayString()}\n{{\n");
            foreach (var t in chain)
            {
                var kind = t.IsRecord ? (t.TypeKind == TypeKind.Struct ? "record struct" : "record")
                    : t.TypeKind switch { TypeKind.Struct => "struct", TypeKind.Interface => "interface", _ => "class" };
                var typeParams = t.TypeParameters.IsEmpty ? "" : "<" + string.Join(", ", t.TypeParameters.Select(p => Id(p.Name))) + ">";
                sb.Append($"partial {kind} {Id(t.Name)}{typeParams}\n{{\n");
            }
            sb.Append(body.TrimEnd('\n')).Append('\n');
            foreach (var _ in chain) sb.Append("}\n");
            if (!type.ContainingNamespace.IsGlobalNamespace) sb.Append("}\n");
            return sb.ToString();
        }

        private static string Id(string name) => SyntaxFacts.GetKeywordKind(name) != SyntaxKind.None ? "@" + name : name;

        private static string Pascal(string name)
        {
            name = name.TrimStart('_');
            return name.Length == 0 ? "Value" : char.ToUpperInvariant(name[0]) + name.Substring(1);
        }

        private static string Camel(string name) => name.Length == 0 ? name : char.ToLowerInvariant(name[0]) + name.Substring(1);
    }
}

namespace System.Runtime.CompilerServices
{
    // Lets the records above compile on netstandard2.0.
    internal static class IsExternalInit { }
}
