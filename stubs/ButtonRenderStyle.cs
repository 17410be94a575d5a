// Stand-in for DevExpress.Blazor's ButtonRenderStyle
namespace DevExpress.Blazor;

public enum ButtonRenderStyle { Primary, Info, Danger }
