// Namespaces that files import but that hold no type: IKeySource, KeyMaterial and ImageRoute,
// which those files use, are global because other files use them with no import.
namespace OYDHGTPnQ5wGWvYXC1m { }
namespace HoLwEt1PObxOTLHmxlr { }
namespace HZMCyDXdC91Om5yKbA0 { }
