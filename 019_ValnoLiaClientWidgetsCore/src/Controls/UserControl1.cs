/*
 * Declares only a components container field, left null, and an empty constructor, and builds no
 * controls.
 */
namespace ValnoLia.Client.Widgets.Core.Controls
{
    internal class UserControl1
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UserControl1()
        {
        }
    }
}
