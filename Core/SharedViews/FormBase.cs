/*
 * Provides a WinForms base form bound to a controller. The controller constructor stores it,
 * subscribes to its change notifications and fetches a view model keyed by GetViewId. Derived
 * forms override RefreshView, GetViewId and the location and size hooks. On load the form applies
 * the stored location and size. On closing it saves the location and unsubscribes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LorleVel;

namespace SharedViews;

public class FormBase : Form, IViewBase
{
    #region Constructors and Destructors

    public FormBase()
    {
        InitializeComponent();
    }

    private void InitializeViewModel()
    {
        // ctrl must already be set; the parameterless constructor never calls this, so ViewModel
        // stays null there.
        viewModel = ctrl.GetViewModel(GetViewId());
    }

    public FormBase(ControllerBase contr)
        : this()
    {
        ctrl = contr;
        ctrl.OnNotifyChange += ControllerOnNotifyChange;

        InitializeViewModel();
    }

    public FormBase(ControllerBase contr, object dm)
        : this(contr)
    {
    }

    #endregion

    #region Properties

    private IContainer components;
    private readonly ControllerBase ctrl;
    private IViewModel viewModel;

    protected ControllerBase Ctrl => ctrl;

    protected IViewModel ViewModel => viewModel;

    #endregion

    #region Protected methods

    protected virtual void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
    {
        // Redraws only for change id 10001 whose parameter is this form's own view model instance;
        // == on object is a reference check, so a different but equal object is ignored.
        if (e.ChangeId == 10001 && e.Parameter == ViewModel)
        {
            RefreshView();
        }
    }


    protected virtual void RefreshView()
    {
    }

    /// <summary>
    /// The dialog runs synchronously, so the returned task is already completed.
    /// </summary>
    public virtual Task<bool> ShowDlgAsync() => Task.FromResult(ShowDlg());

    public virtual bool ShowDlg()
    {
        // Any other result, such as Cancel or closing the window, yields false.
        return ShowDialog() == DialogResult.OK;
    }


    public virtual void ShowForResult(object context, int request)
    {
        Show();
    }

    protected virtual int GetViewId() => 0;

    protected virtual Point GetFormLocation()
    {
        return Point.Empty;
    }

    protected virtual Size GetFormSize()
    {
        return Size.Empty;
    }


    protected virtual void SaveFormLocation()
    {
    }

    #endregion

    #region Event handlers

    private void FormBase_Load(object sender, EventArgs e)
    {
        try
        {
            // Restore position and size if any
            var location = GetFormLocation();
            // Point.Empty is (0,0), so a stored origin is never applied; (-200, 50) is applied but
            // (100, 0) is not, since Y must be positive.
            if (location != Point.Empty && location.X > -10000 && location.Y > 0)
            {
                Location = location;
            }

            if (GetFormSize() != Size.Empty)
            {
                // GetFormSize is called twice, so an override should return the same value each
                // time.
                Size = GetFormSize();
            }
        }
        catch
        {
        }
    }

    private void FormBase_FormClosing(object sender, FormClosingEventArgs e)
    {
        try
        {
            SaveFormLocation();
            if (ctrl != null)
            {
                // Stops the controller from calling RefreshView on a closed form.
                ctrl.OnNotifyChange -= ControllerOnNotifyChange;
            }
        }
        catch (Exception)
        {
        }
    }

    #endregion

    #region IViewBase Members

    void IViewBase.Show()
    {
        Show();
    }

    void IViewBase.Close()
    {
        Close();
    }

    #endregion

    #region IDisposable Members

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Both Load and FormClosing are wired here, so every constructor that chains to this() gets
    /// them.
    /// </summary>
    private void InitializeComponent()
    {
        SuspendLayout();
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(284, 261);
        Name = "FormBase";
        Text = "FormBase";
        FormClosing += FormBase_FormClosing;
        Load += FormBase_Load;
        ResumeLayout(false);
    }

    #endregion
}
