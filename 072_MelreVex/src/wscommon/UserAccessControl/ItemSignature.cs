using System;

namespace wscommon.UserAccessControl
{
    /// <summary>
    /// A signature is 4-character blocks, one per level: module, application, screen, function,
    /// e.g. "M001A002S003F004" has level 4.
    /// </summary>
    public class ItemSignature
    {
        public enum LEVEL
        {
            Module=1,
            Application=2,
            Screen = 3,
            Function = 4
        };

        private string v_OriginalSignature = "";
        private string v_CurrentSignature = "";

        public ItemSignature(string pOriginalSignature)
        {
        	if (!isValidSignature(pOriginalSignature))
            {
                throw new BadItemSignatureException(pOriginalSignature);
        	}

            
            v_OriginalSignature = pOriginalSignature;
            v_CurrentSignature = pOriginalSignature;

        }

        /// <summary>
        /// Length must be 4, 8, 12 or 16 and each block must begin with its letter; a null
        /// signature throws instead of returning false.
        /// </summary>
        public static bool isValidSignature(string signature)
        {
            if (signature.Length != 4 && signature.Length != 8 && signature.Length != 12 && signature.Length != 16)
            {
                return false;
            }
		
            // Module sign must begin with 'M'
            if (signature[0] != 'M')
            {
                return false;
            }
		
            // Application sign must begin with 'A'
            if (signature.Length > 4 && signature[4] != 'A')
            {
                return false;
            }
		
            // Screen sign must begin with 'S'
            if (signature.Length > 8 && signature[8] != 'S')
            {
                return false;
            }
		
            // Function sign must begin with 'F' or 'O'
            if (signature.Length > 12 && signature[12] != 'F' && signature[12] != 'O')
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// the original signature of the item.
        /// it never changes.
        /// </summary>
        public string OriginalSignature
        {
            get { return v_OriginalSignature; }
        }

        /// <summary>
        /// the current signature of the item.
        /// it can be set back to OriginalSignature by ResetSignature.
        /// </summary>
        public string Signature
        {
            get { return v_CurrentSignature; }
        }



        /// <summary>
        /// the level of the item in the original signature.
        /// </summary>
        public int OriginalItemLevel
        {
            // Level is the number of 4-character blocks, e.g. 12 characters give 3, a screen.
            get { return this.OriginalSignature.Length / 4; }
        }

        /// <summary>
        /// Next block down from the current level in the original signature, or empty when the
        /// current level is already the deepest; e.g. original level 3, current level 1 gives the
        /// first 8 characters.
        /// </summary>
        public string ChildSignature 
        {
            get 
            { 
                if(this.ItemLevel + 1 > this.OriginalItemLevel)
                {
                    return "";
                }
                else
                {
                    return v_OriginalSignature.Substring(0, (this.ItemLevel + 1)*4);
                }
            } 
        }


        /// <summary>
        /// the level of this item in current signature.
        /// </summary>
        public int ItemLevel
        {
            get { return this.Signature.Length / 4; }
        }
        
        /// <summary>
        /// return true or false to indicate the move is OK OR FAILED.
        /// for example if ItemLevel is 1, no higher level exists,
        /// so return false.
        /// </summary>
        public bool MoveToNextLevel()
        {
            // Never goes above module level; a level 2 signature becomes its 4-character module
            // block.
            if(this.ItemLevel - 1 < 1)
            {
                return false;
            }

            v_CurrentSignature = v_CurrentSignature.Substring(0, (this.ItemLevel - 1) * 4);
            return true;
        }

        /// <summary>
        /// re-set the item level to OriginalItemLevel.
        /// </summary>
        public void ResetSignature()
        {
            v_CurrentSignature = v_OriginalSignature;
        }

        /// <summary>
        /// return true if p_child_signature is under the control of the original signature.
        /// else return false.
        /// </summary>
        public bool isChild(String p_child_signature)
        {
            // Only strictly longer signatures count, so a signature is not a child of itself.
            if(p_child_signature.Length <= v_OriginalSignature.Length)
            {
                return false;
            }

            if( p_child_signature.Substring(0, v_OriginalSignature.Length).Equals(v_OriginalSignature) )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool isModule()
        {
            if(this.OriginalItemLevel == (int)LEVEL.Module)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool isApplication()
        {
            if(this.OriginalItemLevel == (int)LEVEL.Application)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool isScreen()
        {
            if(this.OriginalItemLevel == (int)LEVEL.Screen)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool isFunction()
        {
            if(this.OriginalItemLevel == (int)LEVEL.Function)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
