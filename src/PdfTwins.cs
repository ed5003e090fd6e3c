// The PDF table writer (PdfTable, PdfBox, TextBlock, GridSelection) names classes whose twins
// the PdfDocument family already has: each name below stands for its twin.
global using Cell = GridCell;
global using Grid = PdfTable;
global using PdfBoxElement = PdfFrame;
global using PdfPath = PdfLine;
