/*
 * Carries the data of a pull gesture to event handlers: whether it goes to the left and how far.
 * The constructor sets both values, and the properties let handlers read or overwrite them later.
 * A static constructor runs once per application domain, before the type is first used, and calls
 * two methods on States.WrapperThreadStatus and then the empty SetupAccount and DestroyAccount.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Newtonsoft.Json;
using System.Security.Cryptography;
using DevExpress.XtraTreeList.Nodes;

namespace dalmetia
{
    public class PullEventArgs : System.EventArgs
    {
        bool m_IsToLeft;

        /// <summary>
        /// Stored exactly as given, with no range check, so zero or negative lengths pass through
        /// unchanged.
        /// </summary>
        int m_PullLength;

        internal static PullEventArgs VisitAccount;                  
        
        public bool IsToLeft
        {
            get { return m_IsToLeft; }
            set { m_IsToLeft = value; }
        }

        public int PullLength
        {
            get { return m_PullLength; }
            set { m_PullLength = value; }
        }

        public PullEventArgs(bool isToLeft, int pullLength)                  
        {                                                              
            m_IsToLeft = isToLeft;
            m_PullLength = pullLength;
		}                                                               

					 		 
		/// <summary>
		/// Call order: InsertParam, then DisableParam, then SetupAccount, then DestroyAccount. If a
		/// call throws, the type fails to initialize and later uses raise
		/// TypeInitializationException.
		/// </summary>
		static PullEventArgs()                                          
        {   
            States.WrapperThreadStatus.InsertParam();                                              
            States.WrapperThreadStatus.DisableParam();                                             
            SetupAccount();                                         
            DestroyAccount();                                       
        }
        
		 		  
        /// <summary>
        /// Returns true in every case, whatever the state.
        /// </summary>
        internal static bool EnableAccount()                     
        {                                                               
            return true;                                               
		}                                                               
        
		 		  
        /// <summary>
        /// Returns default, which for this reference type is null, so callers must check the result
        /// before using it.
        /// </summary>
        internal static PullEventArgs ResetAccount()                
        {                                                               
            return default;                                        
		}                                                                                             
        
		 		  
        internal static void SetupAccount()                    
        {                                                               
		}												                

         		  
        /// <summary>
        /// The body is empty, and nothing in this class calls it.
        /// </summary>
        internal static void ComputeAccount()                  
        {                                                               
		}												                

         		  
        internal static void DestroyAccount()                  
        {                                                               
		}												                
    }
}
