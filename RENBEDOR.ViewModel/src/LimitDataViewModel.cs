/*
 * Report view model whose LimitData and LimitTotalRows methods each return their input unchanged,
 * so the table, list, paged list and total row count pass straight through.
 */
using System.Collections.Generic;
using System.Data;

namespace RENBEDOR.ViewModel
{
	public class LimitDataViewModel : ReportViewModel
	{
		protected DataTable LimitData(DataTable dataTable) => dataTable;

		protected IEnumerable<T> LimitData<T>(IEnumerable<T> list) => list;

		protected IEnumerable<T> LimitData<T>(IEnumerable<T> list, int pageNo, int pageSize, int totalPages, int totalRows) => list;

		protected int LimitTotalRows(int total) => total;
	}
}
