/*
 * Hands a list-edit view model to a view and prepares the view. The constructor stores both and
 * calls Initialize, which assigns the model, attaches a close command bound to OnClose, and
 * initializes the view.
 */
using QuareTix.DB;
using QuareTix.ViewModels;

public class DBListEditPresenter
{
    #region Protected Fields

    protected DbListEditViewModel dbListEditViewModel;

	#endregion Protected Fields

	#region Private Fields

	private IDbEditView<DbListEditViewModel> _view;

	#endregion Private Fields

	#region Public Constructors

	public DBListEditPresenter(IDbEditView<DbListEditViewModel> view, DbListEditViewModel dbListEditViewModel)
    {
        this.dbListEditViewModel = dbListEditViewModel;
        this._view = view;
        this.Initialize();
    }

	#endregion Public Constructors

	#region Public Methods

	public void Initialize()
    {
        _view.ViewModel = dbListEditViewModel;
        _view.ViewModel.OnClose = new DelegateCommand(this.OnClose);
        // This runs last, so the view starts with its model and close command already set.
        _view.Initialize();
    }

    public void OnClose()
    {
    }

    #endregion Public Methods
}
