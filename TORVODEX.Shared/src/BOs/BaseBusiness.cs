/*
 * Empty base class with no state and only a parameterless constructor.
 */
using TORVODEX.Shared.Contracts;
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Filters;


namespace TORVODEX.Shared.BOs
{
	public class BaseBusiness 
	{

		public BaseBusiness() { }




	}
}
