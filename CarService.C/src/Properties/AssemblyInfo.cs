[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("CarService")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("tests")]
