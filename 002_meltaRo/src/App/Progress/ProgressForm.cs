using System;
using System.Windows.Forms;

namespace App.Progress
{
	internal partial class ProgressForm : Form
	{
		private object components;

		public object progressBar1;

		public ProgressForm()
		{
		    if (ShouldInitialize())
		    {
                Startup.Bootstrapper.WarmUp();
                InitializeBase(this);
            }
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					((System.ComponentModel.Container)components).Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			global::System.Resources.ResourceManager resources = new global::System.Resources.ResourceManager(GetTypeFromHandle(GetTypeHandle(33554598)));
			this.progressBar1 = new global::System.Windows.Forms.ProgressBar();
			((Control)this).SuspendLayout();
			((Control)this.progressBar1).Dock = DockStyle.Fill;
			((Control)this.progressBar1).Location = new global::System.Drawing.Point(0, 0);
			((Control)this.progressBar1).Name = (string)GetString(141728);
			((Control)this.progressBar1).Size = new global::System.Drawing.Size(123, 10);
			((Control)this.progressBar1).TabIndex = 0;
			((ProgressBar)this.progressBar1).Value = 65;
			((Form)this).AutoScaleBaseSize = new global::System.Drawing.Size(5, 13);
			((Form)this).ClientSize = new global::System.Drawing.Size(123, 10);
			((global::System.Windows.Forms.Control)this).Controls.Add((Control)this.progressBar1);
			((Form)this).FormBorderStyle = FormBorderStyle.FixedToolWindow;
			((Form)this).Icon = (global::System.Drawing.Icon)resources.GetObject((string)GetString(141756));
			((Form)this).Name = (string)GetString(141780);
			((Form)this).StartPosition = FormStartPosition.CenterScreen;
			((Form)this).Text = (string)GetString(141806);
			((Form)this).TopMost = true;
			((Control)this).ResumeLayout(false);
		}

		internal static void InitializeRuntime()
		{
			Startup.Bootstrapper.WarmUp();
		}

		internal static bool ShouldInitialize()
		{
			return true;
		}

		internal static bool IsDisabled()
		{
			return false;
		}

		internal static void DisposeContainer(object e)
		{
			((System.ComponentModel.Container)e).Dispose();
		}

		internal static global::System.RuntimeTypeHandle GetTypeHandle(int token)
		{
			return Metadata.MetadataResolver.GetTypeHandleFromToken(token);
		}

		internal static global::System.Type GetTypeFromHandle(global::System.RuntimeTypeHandle e)
		{
			return global::System.Type.GetTypeFromHandle(e);
		}

		internal static void SuspendControlLayout(object e)
		{
			((Control)e).SuspendLayout();
		}

		internal static void SetDock(object e, DockStyle o)
		{
			((Control)e).Dock = o;
		}

		internal static void SetLocation(object e, global::System.Drawing.Point o)
		{
			((Control)e).Location = o;
		}

		internal static object GetString(int e)
		{
			return Resources2.StringTable.GetString(e);
		}

		internal static void SetControlName(object e, object o)
		{
			((Control)e).Name = (string)o;
		}

		internal static void SetSize(object e, global::System.Drawing.Size o)
		{
			((Control)e).Size = o;
		}

		internal static void SetTabIndex(object e, int o)
		{
			((Control)e).TabIndex = o;
		}

		internal static void SetValue(object e, int o)
		{
			((ProgressBar)e).Value = o;
		}

		internal static void SetAutoScaleBaseSize(object e, global::System.Drawing.Size o)
		{
			((Form)e).AutoScaleBaseSize = o;
		}

		internal static void SetClientSize(object e, global::System.Drawing.Size o)
		{
			((Form)e).ClientSize = o;
		}

		internal static object GetControls(object e)
		{
			return ((Control)e).Controls;
		}

		internal static void AddControl(object e, object o)
		{
			((Control.ControlCollection)e).Add((Control)o);
		}

		internal static void SetFormBorderStyle(object e, FormBorderStyle o)
		{
			((Form)e).FormBorderStyle = o;
		}

		internal static object GetResourceObject(object e, object o)
		{
			return ((global::System.Resources.ResourceManager)e).GetObject((string)o);
		}

		internal static void SetIcon(object e, object o)
		{
			((Form)e).Icon = (global::System.Drawing.Icon)o;
		}

		internal static void SetFormName(object e, object o)
		{
			((Control)e).Name = (string)o;
		}

		internal static void SetStartPosition(object e, FormStartPosition o)
		{
			((Form)e).StartPosition = o;
		}

		internal static void SetText(object e, object o)
		{
			((Control)e).Text = (string)o;
		}

		internal static void SetTopMost(object e, bool o)
		{
			((Form)e).TopMost = o;
		}

		internal static void ResumeControlLayout(object e, bool o)
		{
			((Control)e).ResumeLayout(o);
		}
	}
}
