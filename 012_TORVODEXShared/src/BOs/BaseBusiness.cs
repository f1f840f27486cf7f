using TORVODEX.Shared.Contracts;
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Filters;
using static TORVODEX.Shared.Helpers.Enumeration;


namespace TORVODEX.Shared.BOs
{
	public class BaseBusiness 
	{

		public BaseBusiness() { }




	}
}
