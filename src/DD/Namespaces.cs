// Namespaces the scripts import and take nothing from.
namespace NLayout { }
namespace UICore { }
namespace TDTank { }
