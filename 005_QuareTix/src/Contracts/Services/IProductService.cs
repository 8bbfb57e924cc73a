/*
 * Declares product operations: adding, changing, paged listing, and a search that takes a
 * publisher name and a description as strings.
 */
using System.Collections.Generic;
using QuareTix.Contracts.Model;
using QuareTix.Interfaces.Repositories;

namespace QuareTix.Contracts.Services
{
	public interface IProductService
	{
		void AddProduct(Product product);
		void ChangeProduct(Product product);
		List<Product> FindPagedProducts(int pageIndex, int pageCount);
		List<Product> FindProductBySpecification(string publisherName, string description);
	}
}
