using System.Reflection;
using VisualGDBVersion;

[assembly: AssemblyCompany(Constants.CompanyName)]
[assembly: AssemblyProduct(Constants.ProductName)]
[assembly: AssemblyCopyright(Constants.Copyright)]
[assembly: AssemblyVersion(Constants.AssemblyVersion)]
[assembly: AssemblyFileVersion(Constants.FileVersion)]
