/*
 * Holds a list of Deployment objects and returns the matches for an airport, a deployment type or
 * a connectivity type. Each filter hands back its matches as a separate Deployments list.
 */
using System;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.BOs;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Summary description for Deployments.
	/// </summary>
    [Serializable()]
	public class Deployments : BaseObjectList<Deployment>
    {
		#region Constructors

        public Deployments() : base()
		{
		}
		#endregion

		#region Framework Properties

		#endregion

        #region Methods
        public void AddCarrierSite(Deployment deployment)
        {
            // Adds without a null or duplicate check.
            Add(deployment);
        }

        public Deployments GetDeploymentsByAirport(string airport)
        {
            // Airport matching ignores case, so "abc" matches "ABC".
            return this.Where(x => x.Airport.Equals(airport, StringComparison.OrdinalIgnoreCase)).ToObjectList<Deployment, Deployments>();
        } 

        public Deployments GetDeploymentsByDeploymentType(DeploymentType deploymentType)
        {
            return this.Where(x => x.DeploymentType == deploymentType).ToObjectList<Deployment, Deployments>();
        } 

        public Deployments GetDeploymentsByConnectivityType(ConnectivityType connectivityType)
        {
            return this.Where(x => x.ConnectivityType == connectivityType).ToObjectList<Deployment, Deployments>();
        } 

        #endregion
    }
}
