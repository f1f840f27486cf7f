/*
 * Records how a company is deployed at an airport: the deployment and connectivity types, plus
 * free-text contacts, IP addresses and remarks. Every setter goes through ChangeProperty, and the
 * text ones go through FormatString first. No validation rules of its own are added, so any
 * combination of values passes beyond the inherited rules.
 */
using System;
using TORVODEX.Shared.BOs;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Summary description for Deployment.
	/// </summary>
    [Serializable()]
	public class Deployment : BaseObject
	{
        #region Fields
        private Guid _id;
        private string _airport;
        private Guid _companyID;
        private DeploymentType _deploymentType;
        private ConnectivityType _connectivityType;
        /// <summary>
        /// Contacts and IP addresses are each kept as one free-text string, with no parsing or
        /// format check.
        /// </summary>
        private string _contacts;
        private string _ipAddresses;
        private string _remarks;
        #endregion

		#region Constructors

		public Deployment() : base()
		{
            _id = Guid.Empty;
            _airport = string.Empty;
            _companyID = Guid.Empty;
            // New deployments start as Citrix and Domestic until the caller sets other types.
            _deploymentType = DeploymentType.Citrix;
            _connectivityType = ConnectivityType.Domestic;
            _contacts = string.Empty;
            _ipAddresses = string.Empty;
            _remarks = string.Empty;
		}
		#endregion

		#region Framework Properties

		#endregion

        #region Public Properties (includes Business Rules)

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

        public string Airport
        {
            get { return _airport; }
            set { ChangeProperty("Airport", ref _airport, FormatString(value, false)); }
        }

        public Guid CompanyID
        {
            get { return _companyID; }
            set { ChangeProperty("CompanyID", ref _companyID, value); }
        }

        public DeploymentType DeploymentType
        {
            get { return _deploymentType; }
            set { ChangeProperty("DeploymentType", ref _deploymentType, value); }
        }

        public ConnectivityType ConnectivityType
        {
            get { return _connectivityType; }
            set { ChangeProperty("ConnectivityType", ref _connectivityType, value); }
        }

        public string Contacts
        {
            get { return _contacts; }
            set { ChangeProperty("Contacts", ref _contacts, FormatString(value, false)); }
        }

        public string IpAddresses
        {
            get { return _ipAddresses; }
            set { ChangeProperty("IpAddresses", ref _ipAddresses, FormatString(value, false)); }
        }

        public string Remarks
        {
            get { return _remarks; }
            set { ChangeProperty("Remarks", ref _remarks, FormatString(value, false)); }
        }
        #endregion

        #region Methods

        public override string ToString()
        {
            // Writes the enums by name and leaves out the airport and company.
            return string.Format("ID: {0}, Deployment Type: {1}, Connectivity Type: {2}", _id, _deploymentType.ToString(), _connectivityType.ToString());
        }

        #endregion
    }
}
