namespace Updater
{

    #region EventHandler Delegates

    ///<summary>Event Handler Delegate</summary>
    public delegate void ParamsArgsHandler(Datafiles.Params.Params_V3.ParamsRow pArg);
    #endregion
}
