using UnityEngine;

/// <summary>
/// Supplies the page count, the spacing and page instances by index.
/// </summary>
public interface IPageProvider
{
	//total lenght of a page (incouding spacing and margins)
	float GetSpacing();

	//amount of pages to create
	int GetNumberOfPages();

	RectTransform ProvidePage(int index);
	void RemovePage(int index, RectTransform page);
}
