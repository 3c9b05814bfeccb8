namespace MelreVex.Contract.Security.IdentityModel {
    /// <summary>
    /// Token service response error type.
    /// </summary>
    public enum ResponseErrorType {
        
        /// <summary>
        /// No error.
        /// </summary>
        None = 0,
        
        /// <summary>
        /// Protocol error from token server.
        /// </summary>
        /// <remarks>
        /// For example, if HTTP 200 but contains error JSON such as 'invalid_grant'.
        /// </remarks>
        Protocol = 1,
        
        /// <summary>
        /// Http error from token server.
        /// </summary>
        /// <remarks>
        /// For example, IIS exception.
        /// </remarks>
        Http = 2,
        
        /// <summary>
        /// Unexpected exception.
        /// </summary>
        /// <remarks>
        /// For example, parsing JSON response failed.
        /// </remarks>
        Exception = 3,
        
        /// <summary>
        /// Policy violation.
        /// </summary>
        /// <remarks>
        /// For example, token endpoint isn't in the allow list.
        /// </remarks>
        PolicyViolation = 4,
    }
}
namespace MelreVex.Wireless.Contract.Security {
    using System;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Each interface is a WCF service contract, and only members marked as operation contracts are
    /// exposed to clients. Adding, removing or renaming any of them changes the contract that
    /// generated clients depend on.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    public interface IAuthenticationService {
        
        /// <summary>
        /// The request type comes from a different namespace than the response base type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        MelreVex.Wireless.Contract.Security.Messages.LogonResponseBase Authorize(wireless.contract.security.AuthorizeRequest logonRequest);
        
        [System.ServiceModel.OperationContractAttribute()]
        void Logoff();
        
        [System.ServiceModel.OperationContractAttribute()]
        string CheckStandalone(string clientId);
    }
    
    [System.ServiceModel.ServiceContractAttribute()]
    public interface IIdentityService {
        
        [System.ServiceModel.OperationContractAttribute()]
        string GetUserInfo();
        
        /// <summary>
        /// Nullable lets the reply carry "no value" as something distinct from zero days.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        System.Nullable<int> GetPasswordExpirationDays(string accessToken);
        
        /// <summary>
        /// The same list-of-strings reply shape is used for validation and for both reset
        /// operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        System.Collections.Generic.List<string> ValidatePassword(string password);
        
        [System.ServiceModel.OperationContractAttribute()]
        System.Collections.Generic.List<string> ResetPasswordByOwner(string password);
        
        [System.ServiceModel.OperationContractAttribute()]
        System.Collections.Generic.List<string> ResetPassword(string password, string username);
        
        [System.ServiceModel.OperationContractAttribute()]
        string GetAccessToken();
        
        /// <summary>
        /// This operation is separate from RequestNewToken. Its name is part of the contract as
        /// spelled, so changing the spelling breaks existing callers.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        string RequeshNewToken();
        
        /// <summary>
        /// The token comes back as the return value and expiredIn comes back as an out parameter.
        /// Both reach the client in the same reply message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        string RequestNewToken(out int expiredIn);
        
        [System.ServiceModel.OperationContractAttribute()]
        MelreVex.Contract.Security.IdentityModel.ZenDeskTokenResponse GetZenDeskToken();
        
        [System.ServiceModel.OperationContractAttribute()]
        MelreVex.Contract.Security.IdentityModel.ZenDeskTokenResponse GetZenDeskWidgetToken();
    }
}
namespace MelreVex.Wireless.Contract.Security.Messages.WASLogon {
    using System;
    using MelreVex.Wireless.Contract.Security.Messages;
    
    
    /// <summary>
    /// This interface mocks up the ILogonContract interface on WAS
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ILogonService {
        
        /// <summary>
        /// WCF does not carry C# default parameter values into the service description, so clients
        /// built from metadata may still have to pass compressed explicitly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        LogonMesssageResponse Logon(bool compressed = false);
        
        [System.ServiceModel.OperationContractAttribute()]
        EnterDepartmentResponse EnterDepartment(EnterDepartmentRequest enterDepartmentRequest);
    }
}
