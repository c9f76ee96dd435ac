using System.Data;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Xml;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.DocumentViewer;
using DevExpress.Xpf.Editors.ExpressionEditor;
using DevExpress.Xpf.Editors.ExpressionEditor.Native;
using meltaRo.DataClass;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;
using Microsoft.Win32;
using Panel = DevExpress.Xpf.Docking.Panel;
using DataTable = System.Data.DataTable;
using Bitmap = System.Drawing.Bitmap;
using Path = System.IO.Path;
using Image = System.Windows.Controls.Image;
using Clipboard = System.Windows.Clipboard;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;
using ColorDialog = System.Windows.Forms.ColorDialog;
using DataRow = System.Data.DataRow;
using DataRowView = DevExpress.Xpf.Grid.DataRowView;
using Encoding = System.Text.Encoding;
using FileInfo = System.IO.FileInfo;
using Formatting = Newtonsoft.Json.Formatting;
using Size = System.Drawing.Size;
using TextBox = System.Windows.Controls.TextBox;
using ListBox = System.Windows.Controls.ListBox;
using DevExpress.Utils;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core.Serialization;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base;
using static meltaRo.CommonData.AboutData;
using static meltaRo.CommonData.AppSettings;
using static meltaRo.CommonData.MonitorCudLog;
using static meltaRo.DataClass.DataBase;
using static System.Drawing.Image;
using Window = System.Windows.Window;
using Rectangle = System.Windows.Shapes.Rectangle;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using VerticalAlignment = System.Windows.VerticalAlignment;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using Microsoft.Win32.SafeHandles;
using System.Management;
using System.Resources;
using System.Windows.Interop;
using System.Windows.Media.TextFormatting;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using Timeline = System.Windows.Media.Animation.Timeline;
using CefSharp;
using CefSharp.Wpf;
using System.Windows.Interactivity;
using DevExpress.CodeParser;
using DevExpress.Data;
using DevExpress.Data.Extensions;
using DevExpress.Data.Filtering;
using DevExpress.Xpf.Charts;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Grid.ConditionalFormattingUI;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Reports.UserDesigner.Search;
using DevExpress.Xpf.TreeView;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using Encoder = System.Windows.Media.Imaging.Encoder;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow
    {
    }
}
