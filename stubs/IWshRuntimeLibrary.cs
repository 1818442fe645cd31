// Stand-in for the COM interop of Windows Script Host, which no registry serves; class1.cs only names it.
namespace IWshRuntimeLibrary { }
