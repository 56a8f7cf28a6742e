// Stand-in for DevExpress (namespaces of the grid, report, printing, office, chart and Xpo areas that the program's files
// name in 'using' directives but take no type from): an internal marker keeps each namespace present; nothing public.
namespace DevExpress.XtraGrid.Views.BandedGrid { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Blending { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Repository { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Columns.Filters { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout.Events { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPrinting.Drawing { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPrinting.InternalItems { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPrinting.Native { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports.Serialization { internal static class NamespaceMarker { } }
namespace DevExpress.XtraSpreadsheet.Commands { internal static class NamespaceMarker { } }
namespace DevExpress.XtraSpreadsheet.Model { internal static class NamespaceMarker { } }
namespace DevExpress.XtraSpreadsheet.Reporting { internal static class NamespaceMarker { } }
namespace DevExpress.XtraSpreadsheet.Services { internal static class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.API.Native { internal static class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.API.Word { internal static class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Import.OpenXml { internal static class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Model { internal static class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Services { internal static class NamespaceMarker { } }
namespace DevExpress.XtraCharts.Designer { internal static class NamespaceMarker { } }
namespace DevExpress.XtraCharts.Native { internal static class NamespaceMarker { } }
namespace DevExpress.Xpo.DB.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.XtraTreeList { internal static class NamespaceMarker { } }
namespace DevExpress.DataAccess.Native.Excel { internal static class NamespaceMarker { } }
