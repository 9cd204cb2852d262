/*
 * Binds TextBoxDb and TextBoxFi controls on a keyboard-driven form to a ClassDbDataset. Read and
 * ClearFields reset the change flag and call the dataset. FillEdit then copies each bound field's
 * value back into its box. SaveDs moves focus away from the edit boxes, asks the overridable Test
 * for a failing box, and saves only when there is none. ShowPage passes the current Page to every
 * bound box, and subclasses supply validation, navigation and calculation through the empty
 * virtual hooks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace Sense
{
	/// Zusammenfassung für FormDb.
	public class FormDb : FormKeyb
	{
		/// <summary>
		/// Cleared by a successful SaveDs, by Read and by ClearFields; nothing in this class sets
		/// it to true.
		/// </summary>
		public bool bChanged=false;
		private bool bsetnextemptyfield=false;
		private bool autonextplane=true;
		private ClassKeyboard keyboard=null;
		private ClassDbDataset dataset=null;
		private TextBoxDb centralfield=null;
		private TextBoxDb lastfocused=null;
		public TextBoxDb ActField=null;
		private uint page=0;

		public FormDb()
		{
		}
	  
		/// <summary>
		/// Keyboard and CentralField start null, and AutoNextPlane is copied from the application
		/// object.
		/// </summary>
		public FormDb(ClassAppBase app, int theme)
			: base(app, theme)
		{
			InitializeComponent();
			Keyboard=null;
			CentralField=null;
			AutoNextPlane=app.AutoNextPlane;
		}
	
		#pragma warning disable 108
		/// <summary>
		/// Hides the inherited Focus, with warning 108 suppressed, so that LastFocused is always
		/// cleared before the form takes focus.
		/// </summary>
		public void Focus()
		{
			LastFocused=null;
			base.Focus();
		}
		#pragma warning restore 108

		/// <summary>
		/// Runs the base setup first, then warns if Dataset is still unset, since Read,
		/// ClearFields, SaveDs and Field all dereference it.
		/// </summary>
		public override void InitDialog()
		{
			base.InitDialog();
			LastFocused=null;
			if(Dataset==null) MessageBoxAttention.Show("Please define Dataset property in Constructor!","Error");
		}


		#region Properties
		
		public bool SetNextEmptyField
		{
			get{return bsetnextemptyfield;}
			set{bsetnextemptyfield=value;}
		}

		public bool AutoNextPlane
		{
			get{return autonextplane;}
			set{autonextplane=value;}
		}
		
        public ClassKeyboard Keyboard
		{
			get{return keyboard;}
			set{keyboard=value;}
		}

		public ClassDbDataset Dataset 
		{
			get{return dataset;}
			set{dataset=value;}
		}

		public TextBoxDb CentralField
		{
			get{return centralfield;}
			set{centralfield=value;}
		}
	
		public TextBoxDb LastFocused 
		{
			get{return lastfocused;}
			set{lastfocused=value;}
		}
		#endregion


	
		/// <summary>
		/// Moves focus to btEnter before Test runs, so the box being edited has lost focus. On
		/// success it clears bChanged, saves and returns true; otherwise it focuses the failing
		/// box, returns false and leaves bChanged as it was.
		/// </summary>
		public bool SaveDs()
		{
			btEnter.Focus();
			TextBoxDb _f=Test();
			if(_f==null)
			{
				bChanged=false;
				Dataset.SaveDs();
				return true;
			}
			_f.Focus();
			return false;
		}

		public ClassDbField Field(string name)
		{
			return Dataset.Field(name);
		}


		/// <summary>
		/// Matches exact runtime types, so classes derived from TextBoxDb or TextBoxFi are skipped.
		/// Right-aligned boxes put the caret at the end so the tail of the value shows.
		/// Left-aligned boxes are briefly made editable and enabled so the caret can be set to 0;
		/// any exception there is swallowed, and the saved ReadOnly and Enabled values are always
		/// restored.
		/// </summary>
		public virtual void FillEdit()
		{
			foreach(Control c in Controls)
            {
				#region TextBoxDb
				if(c.GetType()==Type.GetType("Sense.TextBoxDb"))
				{
					c.Text=((TextBoxDb)c).DbField.GetNoSpacesValue();
					if(((TextBoxDb)c).TextAlign==System.Windows.Forms.HorizontalAlignment.Right)
					{
						((TextBoxDb)c).SelectionStart=c.Text.Length;
						((TextBoxDb)c).ScrollToCaret();
						c.Refresh();
					}
					if(((TextBoxDb)c).TextAlign==System.Windows.Forms.HorizontalAlignment.Left)
					{
						bool _ReadOnly=((TextBoxDb)c).ReadOnly;
						bool _Enabled=c.Enabled;
						((TextBoxDb)c).ReadOnly=false;
						c.Enabled=true;
						try
						{
							((TextBoxDb)c).SelectionStart=0;
							((TextBoxDb)c).SelectionLength=0;
							((TextBoxDb)c).ScrollToCaret();
							c.Refresh();
						}
						catch
						{
						}
						((TextBoxDb)c).ReadOnly=_ReadOnly;
						c.Enabled=_Enabled;
					}
				}
				#endregion
				#region TextBoxFi
				if(c.GetType()==Type.GetType("Sense.TextBoxFi"))
				{
					((TextBoxFi)c).Text=((TextBoxFi)c).DbField.GetNoSpacesValue();
				}
				#endregion
			}
		}

		public virtual void Read()
		{
			bChanged=false;
			Dataset.Read();
			FillEdit();
		}

		public virtual void ClearFields()
		{
			bChanged=false;
			Dataset.ClearFields();
			FillEdit();
		}

		/// <summary>
		/// Hook for validation that returns the box that fails, or null when all pass; this default
		/// returns null, so SaveDs always saves.
		/// </summary>
		protected virtual TextBoxDb Test()
		{
			return null;
		}

		#region Moving between Single records

		public virtual void MovePrev() {}
		public virtual void MoveNext() {}

		#endregion

		/// <summary>
		/// Page number handed to ShowField by ShowPage; set it before calling ShowPage.
		/// </summary>
		public uint Page
		{
			get{return page;}
			set{page=value;}
		}

		/// <summary>
		/// Uses the same exact-type matching as FillEdit, so only plain TextBoxDb and TextBoxFi
		/// boxes change page.
		/// </summary>
		public virtual void ShowPage()
		{			
			foreach(Control c in Controls)
            {
				if(c.GetType()==Type.GetType("Sense.TextBoxDb"))
				{
					((TextBoxDb)c).ShowField(Page);
				}
				if(c.GetType()==Type.GetType("Sense.TextBoxFi"))
				{
					((TextBoxFi)c).ShowField(Page);
				}
			}
		}

		/// <summary>
		/// The base version only clears LastFocused.
		/// </summary>
		public virtual void Calc(string lastfield) 
		{
			LastFocused=null;
		}

		public virtual void FieldEntered(string lastfield) {}

		public virtual void FieldEnteredEx(string lastfield) {}

		public virtual void ShowPageEx(ClassKeyboard keyb) {}


		#region Vom Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FormDb
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(300, 400);
			this.Name = "FormDb";
			this.Text = "FormDb";
			this.ResumeLayout(false);		
		}
		#endregion

		#region Vom Designer generierter Code
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only on an explicit dispose, then lets the base form
			// release its own resources.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
