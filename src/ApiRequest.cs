/*
 * Generic request envelope that sends session and user metadata fields along with a payload of
 * type T. The payload is held either as one Model or as a Models list. Each constructor fills only
 * one payload slot, and the other stays null unless it is set through its property.
 */
using System;
using System.Collections.Generic;

namespace LORMEREL
{
    public class ApiRequest<T> where T : new()
    {
        #region Attributs
        private string sessionRq;
        private string codeLangueRq;
        private string codeOTPRq;
        private string codeAbonneRq;
        private string lastDeviceIdRq;
        private DateTime? dateDernierConnexionRq;
        private string codeRolesRq;
        private string codeUserRq;
        private T model;
        private List<T> models;
        #endregion

        #region Properties
        public string SessionRq { get => sessionRq; set => sessionRq = value; }
        public string CodeLangueRq { get => codeLangueRq; set => codeLangueRq = value; }
        public string CodeOTPRq { get => codeOTPRq; set => codeOTPRq = value; }
        public string CodeAbonneRq { get => codeAbonneRq; set => codeAbonneRq = value; }
        public string LastDeviceIdRq { get => lastDeviceIdRq; set => lastDeviceIdRq = value; }
        public DateTime? DateDernierConnexionRq { get => dateDernierConnexionRq; set => dateDernierConnexionRq = value; }
        public string CodeRolesRq { get => codeRolesRq; set => codeRolesRq = value; }
        public string CodeUserRq { get => codeUserRq; set => codeUserRq = value; }
        public T Model { get => model; set => model = value; }
        public List<T> Models { get => models; set => models = value; }
        #endregion

        #region Constructor
        /// <summary>
        /// Single-item form: Models stays null.
        /// </summary>
        public ApiRequest(T pModel)
        {
            Model = pModel;
        }

        /// <summary>
        /// List form: Model stays null, and the list reference is stored as it is, so later changes
        /// to that list show through Models.
        /// </summary>
        public ApiRequest(List<T> pModels)
        {
            Models = pModels;
        }

        /// <summary>
        /// Leaves every field at its default value, which is null for the strings, T and the list.
        /// A public parameterless constructor also lets Newtonsoft.Json create the object first and
        /// then assign its properties.
        /// </summary>
        public ApiRequest()
        {
        }

        #endregion
    }
}
