// Stand-in for Blend's Microsoft.Expression.Controls: maps its XAML namespace to these classes.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/controls", "Microsoft.Expression.Controls")]
