/*
 * Response envelopes that mirror ApiRequest with an Rs suffix. They carry status fields
 * (description, message, exception message, code), session and user metadata, and a payload of T
 * held as one Model or as a Models list. ApiResponse<T> requires T to have a parameterless
 * constructor and offers constructors that pre-fill one payload slot. ApiResponses<T> has the same
 * properties but puts no constraint on T and has only the implicit parameterless constructor, so
 * every value comes from its property setters.
 */
using System;
using System.Collections.Generic;

namespace LORMEREL
{
    public class ApiResponse<T> where T : new()
    {
        #region Attributs

        private string descriptionRs;
        private string messageRs;
        private string messageExceptionRs;
        private string codeRs;
        private string sessionRs;
        private string codeOTPRs;
        private string codeAbonneRs;
        private string codeLangueRs;
        private string lastDeviceIdRs;
        /// <summary>
        /// Backing field for DateDerniereConnexionRs. Its nullable type lets a response carry no
        /// date at all rather than DateTime.MinValue.
        /// </summary>
        private DateTime? dateDerniereConnexionRs;
        private string profilDisplayRs;
        private string codeRolesRs;
        private string codeUserRs;
        private T model;
        private List<T> models;

        #endregion

        #region Properties

        public string DescriptionRs { get => descriptionRs; set => descriptionRs = value; }
        public string MessageRs { get => messageRs; set => messageRs = value; }
        public string MessageExceptionRs { get => messageExceptionRs; set => messageExceptionRs = value; }
        public string CodeRs { get => codeRs; set => codeRs = value; }
        public string SessionRs { get => sessionRs; set => sessionRs = value; }
        public string CodeOTPRs { get => codeOTPRs; set => codeOTPRs = value; }
        public string CodeAbonneRs { get => codeAbonneRs; set => codeAbonneRs = value; }
        public string CodeLangueRs { get => codeLangueRs; set => codeLangueRs = value; }
        public string LastDeviceIdRs { get => lastDeviceIdRs; set => lastDeviceIdRs = value; }
        public DateTime? DateDerniereConnexionRs { get => dateDerniereConnexionRs; set => dateDerniereConnexionRs = value; }
        public string ProfilDisplayRs { get => profilDisplayRs; set => profilDisplayRs = value; }
        public string CodeRolesRs { get => codeRolesRs; set => codeRolesRs = value; }
        public string CodeUserRs { get => codeUserRs; set => codeUserRs = value; }
        /// <summary>
        /// Model and Models are independent, and nothing here keeps them consistent, so both, one
        /// or neither may be set.
        /// </summary>
        public T Model { get => model; set => model = value; }
        public List<T> Models { get => models; set => models = value; }


        #endregion

        #region Constructor

        /// <summary>
        /// Sets only Model; Models stays null.
        /// </summary>
        public ApiResponse(T pModel)
        {
            Model = pModel;
        }
        /// <summary>
        /// Leaves every property null, which lets Newtonsoft.Json create the object and then fill
        /// it through the setters.
        /// </summary>
        public ApiResponse()
        {
        }
        /// <summary>
        /// Sets only Models, keeping the caller's list reference rather than a copy.
        /// </summary>
        public ApiResponse(List<T> pModels)
        {
            Models = pModels;
        }

        #endregion
    }

    /// <summary>
    /// Same shape as ApiResponse&lt;T&gt; but without the new() constraint, so T may be a type that
    /// has no public parameterless constructor, such as string.
    /// </summary>
    public class ApiResponses<T>
    {
        #region Attributs

        private string descriptionRs;
        private string messageRs;
        private string messageExceptionRs;
        private string codeRs;
        private string sessionRs;
        private string codeOTPRs;
        private string codeAbonneRs;
        private string codeLangueRs;
        private string lastDeviceIdRs;
        private DateTime? dateDerniereConnexionRs;
        private string profilDisplayRs;
        private string codeRolesRs;
        private string codeUserRs;
        private T model;
        /// <summary>
        /// Like every field in this class, this stays null until it is assigned, because the class
        /// defines no constructor of its own.
        /// </summary>
        private List<T> models;

        #endregion

        #region Properties

        public string DescriptionRs { get => descriptionRs; set => descriptionRs = value; }
        public string MessageRs { get => messageRs; set => messageRs = value; }
        public string MessageExceptionRs { get => messageExceptionRs; set => messageExceptionRs = value; }
        public string CodeRs { get => codeRs; set => codeRs = value; }
        public string SessionRs { get => sessionRs; set => sessionRs = value; }
        public string CodeOTPRs { get => codeOTPRs; set => codeOTPRs = value; }
        public string CodeAbonneRs { get => codeAbonneRs; set => codeAbonneRs = value; }
        public string CodeLangueRs { get => codeLangueRs; set => codeLangueRs = value; }
        public string LastDeviceIdRs { get => lastDeviceIdRs; set => lastDeviceIdRs = value; }
        public DateTime? DateDerniereConnexionRs { get => dateDerniereConnexionRs; set => dateDerniereConnexionRs = value; }
        public string ProfilDisplayRs { get => profilDisplayRs; set => profilDisplayRs = value; }
        public string CodeRolesRs { get => codeRolesRs; set => codeRolesRs = value; }
        public string CodeUserRs { get => codeUserRs; set => codeUserRs = value; }
        public T Model { get => model; set => model = value; }
        public List<T> Models { get => models; set => models = value; }
        

        #endregion
    }
}
