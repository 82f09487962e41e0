namespace ElbeDor.Lib.Servis155_5
{
    using System.Runtime.Serialization;
    using System;
    using System.Diagnostics;

    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ParameterTypeContainer", Namespace="http://maks.nvi.gov.tr")]
    public class ParameterTypeContainer : ParameterType
    {
        [OptionalField]
        private Nullable<bool> DurumField;

        [OptionalField]
        private Nullable<int> UstKodField;

        [DataMember]
        public Nullable<bool> Durum
        {
            get
            {
                return this.DurumField;
            }
            set
            {
                if ((this.DurumField.Equals(value) != true))
                {
                    this.DurumField = value;
                    this.RaisePropertyChanged("Durum");
                }
            }
        }

        [DataMember]
        public Nullable<int> UstKod
        {
            get
            {
                return this.UstKodField;
            }
            set
            {
                if ((this.UstKodField.Equals(value) != true))
                {
                    this.UstKodField = value;
                    this.RaisePropertyChanged("UstKod");
                }
            }
        }
    }
}
