using MelreVex.Wireless.Client;

namespace MelreVex.Manage.Product
{
    /// <summary>
    /// The product manager's messages: each member has the value of the ResourceMessage of the
    /// same name, so that a cast to ResourceMessage gives that message.
    /// </summary>
    internal enum R
    {
        W_R_SavePrdChanges = (int)ResourceMessage.W_R_SavePrdChanges,
        I_PrdMgr_SelPrd = (int)ResourceMessage.I_PrdMgr_SelPrd,
        Ms_Msgbox_Title_Information = (int)ResourceMessage.Ms_Msgbox_Title_Information,
        I_PrdMgr_NotAssignedToPlan = (int)ResourceMessage.I_PrdMgr_NotAssignedToPlan,
        W_PrdMgr_DelSys = (int)ResourceMessage.W_PrdMgr_DelSys,
        Q_PrdMgr_Del = (int)ResourceMessage.Q_PrdMgr_Del,
        I_PrdMgr_DelErr = (int)ResourceMessage.I_PrdMgr_DelErr
    }
}
