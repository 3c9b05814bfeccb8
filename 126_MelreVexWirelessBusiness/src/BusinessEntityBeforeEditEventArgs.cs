/*
 * Carries one flag, fixed at construction, telling before-edit handlers whether the business
 * entity is new.
 */
using System;

namespace MelreVex.Wireless.Business
{
    /// <summary>
    /// 业务实体编辑前事件参数
    /// </summary>
    [Serializable]
    public class BusinessEntityBeforeEditEventArgs : EventArgs
    {
        private bool _isNewBusinessEntity;
        /// <summary>
        /// 构造函数
        /// </summary>
        private BusinessEntityBeforeEditEventArgs()
        {
            // Defaults to new; because this constructor is private, outside code must pass the
            // flag.
            _isNewBusinessEntity = true;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isNewBusinessEntity">是否新业务实体</param>
        public BusinessEntityBeforeEditEventArgs(bool isNewBusinessEntity)
        {
            _isNewBusinessEntity = isNewBusinessEntity;
        }

        /// <summary>
        /// Read-only, so handlers cannot change the flag.
        /// </summary>
        public bool IsNewBusinessEntity
        {
            get { return _isNewBusinessEntity; }
        }
    }
}
