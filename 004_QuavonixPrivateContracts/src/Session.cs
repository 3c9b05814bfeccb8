using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ServiceModel;

using Quavonix.Contract.Logons.Security;

namespace Quavonix.Private.Contracts
{
   [DataContract]
   public class Session
   {
      /// <summary>
      /// One shared instance, built when the type initializes, and marked Terminated rather than
      /// the Temporal status of a new session.
      /// </summary>
      public static NullSession Null = CreateNullSession();
      /// <summary>
      /// 로컬 IP
      /// </summary>
      [DataMember]
      public string LocalIP { get; set; }
      /// <summary>
      /// 원격 IP
      /// </summary>
      [DataMember]
      public string RemoteIP { get; set; }
      /// <summary>
      /// 로그온되어 있는 부서
      /// </summary>
      [DataMember]
      public int LogonedDepartment { get; set; }

      /// <summary>
      /// 사용자 닉네임, 로그인된 경우가 아니면 Null
      /// </summary>
      [DataMember]
      public string UserNickName { get; set; }

      /// <summary>
      /// 관리자 여부
      /// </summary>
      [DataMember]
      public bool IsSupervisor { get; set; }

      /// <summary>
      /// 로그온한 사용자 식별자 ID
      /// </summary>
      [DataMember]
      public Guid UserSessionId { get; set; }

      /// <summary>
      /// 세션 식별자 ID
      /// </summary>
      [DataMember]
      public Guid SessionId { get; set; }

      /// <summary>
      /// 어카운트의 로그인명
      /// </summary>
      [DataMember]
      public string AccountName { get; set; }

      /// <summary>
      /// DB AUTHENTICATION MODE
      /// </summary>
      [DataMember]
      public int AuthenticationMode { get; set; }

      /// <summary>
      /// AUTHENTICATION DOMAIN
      /// </summary>
      [DataMember]
      public string AuthenticationDomain { get; set; }

      /// <summary>
      /// DB명
      /// </summary>
      [DataMember]
      public string DbName { get; set; }

      /// <summary>
      /// DB 언어
      /// </summary>
      [DataMember]
      public string DbLanguage { get; set; }

      [DataMember]
      public string CultureInfo { get; set; }

      /// <summary>
      /// 지금 현재의 상태
      /// </summary>
      [DataMember]
      public SessionStatus Status { get; set; }

      [DataMember]
      public DateTime StartTime { get; set; }
      [DataMember]
      public DateTime? EndTime { get; set; }
      [DataMember]
      public DateTime LastInvokeTime { get; set; }

      /// <summary>
      /// 어카운트 식별자
      /// </summary>
      [DataMember]
      public Guid AccountIdentity { get; set; }

      /// <summary>
      /// 데이터베이스 서버
      /// </summary>
      [DataMember]
      public string DataBaseServer { get; set; }

      ///<summary>
      /// 부정사용을 막기 위하여 반드시 로그인은 이 키가 있는 후행자식만 로그인이 가능하게 한다.
      ///</summary>
      [DataMember]
      public string SecurityKey { get; set; }

      /// <summary>
      ///로그인한 사용자의 VMS 식별자
      /// </summary>
      [DataMember]
      public int AccountID { get; set; }

      /// <summary>
      /// 로그인한 계산대명
      /// </summary>
      [DataMember]
      public string CashRegister { get; set; }

      [DataMember]
      public SecurityTokenContainer SecurityTokenContainer { get; set; }

      /// <summary>
      /// DataContract 후행자의 요구조건으로 이 속성과 다음 속성은 반드시 존재해야 한다.
      /// </summary>
      protected Session()
      {
         // Each new session gets a fresh id, and the long Create overload then overwrites it with
         // the caller's id.
         SessionId = Guid.NewGuid();
         Status = SessionStatus.Temporal;
         // Both times are UTC and read the clock separately, so they can differ by a few ticks.
         StartTime = DateTime.UtcNow;
         // Starts as DateTime.MinValue, not null, but the long Create overload can store null, so
         // code checking for no end time must handle both.
         EndTime = DateTime.MinValue;
         LastInvokeTime = DateTime.UtcNow;
         AccountName = string.Empty;
         DbName = string.Empty;
         AuthenticationMode = 1;
         AuthenticationDomain = string.Empty ;
         // These are the same defaults that FixDbLanguage falls back to.
         DbLanguage = "English";
         CultureInfo = "en-US";
         SecurityKey = string.Empty;
         // A value of -1 means no account has been set yet.
         AccountID = -1;
         CashRegister = string.Empty;
      }

      /// <summary>
      /// The caller's address goes into both RemoteIP and LocalIP.
      /// </summary>
      private Session(string remoteIP) : this()
      {
         RemoteIP = remoteIP;
         LocalIP = remoteIP;
      }

      /// <summary>
      /// 미리 생성한 세션 Object를 생성합니다
      /// </summary>
      /// <returns></returns>
      public static Session Create()
      {
         return new Session();
      }

      /// <summary>
      /// Every argument is copied as given, so null strings replace the empty defaults. DbLanguage
      /// and CultureInfo keep English and en-US.
      /// </summary>
      public static Session Create(Guid sessionId, string accountName,Guid accountIdentity, string dbName, string dbServer, string remoteIP, SessionStatus status,
                                         DateTime startTime, DateTime? endTime, DateTime lastInvokeTime, 
                                         Guid userSessionId, string userNickName, bool isSupervisor, string wirelessConsumerId, string localIP, 
                                         int departmentId, int authenticationMode, string authenticationDomain, 
                                         int accountId, string cashRegister, SecurityTokenContainer stContainer)
      {
         var session = new Session();

         session.SessionId = sessionId;
         session.AccountName = accountName;
         session.AccountIdentity = accountIdentity;
         session.DataBaseServer = dbServer;
         session.DbName = dbName;
         session.RemoteIP = remoteIP;
         session.LocalIP = localIP;
         session.LogonedDepartment = departmentId;
         session.IsSupervisor = isSupervisor;
         session.StartTime = startTime;
         session.EndTime = endTime;
         session.LastInvokeTime = lastInvokeTime;
         session.Status = status;
         session.UserSessionId = userSessionId;
         session.UserNickName = userNickName;
         // SecurityKey is filled from the wirelessConsumerId argument.
         session.SecurityKey = wirelessConsumerId;
         session.AuthenticationMode = authenticationMode;
         session.AuthenticationDomain = authenticationDomain;
         session.AccountID = accountId;
         session.CashRegister = cashRegister;
         session.SecurityTokenContainer = stContainer;

         return session;
      }

      /// <summary>
      /// The session starts Temporal, with no account and with the caller's address.
      /// </summary>
      public static Session CreateTemporalSession()
      {
         return new Session(GetUserIP());
      }

      private static NullSession CreateNullSession()
      {
         return new NullSession { Status = SessionStatus.Terminated };
      }

      static string GetUserIP()
      {
         // Must run inside a WCF operation, because OperationContext.Current is null anywhere else
         // and the next line then throws.
         var ctx = OperationContext.Current;
         var prop = ctx.IncomingMessageProperties;
         var endpoint = prop[System.ServiceModel.Channels.RemoteEndpointMessageProperty.Name] as System.ServiceModel.Channels.RemoteEndpointMessageProperty;

         // Gives an empty string when the message carries no remote endpoint property.
         if(null != endpoint) return endpoint.Address;
         else return string.Empty;
      }

      /// <summary>
      /// WirelessConsumer인 경우, 임시용 세션을 실제 세션을 위한 설정을 한다.
      /// </summary>
      public void FixWirelessConsumerAccount(string securityKey, string dbName, string dbServer)
      {
         // Only the key and the database target change here, and the status stays as it was.
         SecurityKey = securityKey;
         DbName = dbName;
         DataBaseServer = dbServer;
      }

      /// <summary>
      /// Service Wireless User 인 경우 : 임시용 세션을 실제 로그인세션을 위한 설정을 한다.
      /// </summary>
      public void FixWirelessUserAccount(Guid identity, bool isSupervisor, string nickName, string accountName)
      {
         AccountIdentity = identity;
         IsSupervisor = isSupervisor;
         UserNickName = nickName;
         // The user session id is reset to Guid.Empty and the session becomes Active.
         UserSessionId = Guid.Empty;
         AccountName = accountName;
         Status = SessionStatus.Active;
      }

      public void FixDbLanguage(string lang, string ci)
      {
         // Null or empty arguments fall back to the constructor defaults, so this method never
         // stores an empty value.
         if (string.IsNullOrEmpty(lang)) lang = "English";
         if (string.IsNullOrEmpty(ci)) ci = "en-US";

         DbLanguage = lang;
         CultureInfo = ci;
      }
   }
}
