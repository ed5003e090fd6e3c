// The PDF table writer (PdfTable, PdfBox, TextBlock, GridSelection) names classes whose twins
// the PdfDocument2 family already has: each name below stands for its twin.
global using PdfDocument3 = PdfDocument2;
global using PdfElement2 = PdfElement;
global using Cell = GridCell;
global using Grid = PdfTable;
global using BorderStyle2 = PdfPen;
global using PdfBoxElement = PdfFrame;
global using PdfPath = PdfLine;
