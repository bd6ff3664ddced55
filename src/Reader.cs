using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace LandformsClassifier
{
    class Reader
    {
        public float minX { get; set; }
        public float minY { get; set; }
        public float minZ { get; set; }
        public float maxX { get; set; }
        public float maxY { get; set; }
        public float maxZ { get; set; }
        public float rangeX { get; set; }
        public float rangeY { get; set; }
        public float rangeZ { get; set; }

        public Point[,] LoadPoints(string filename)
        {
            ArrayList pList = new ArrayList();
            using (StreamReader sr = new StreamReader(filename))
            {
                string line;
                string[] lineContent;
                // Skips leading lines with fewer than three fields, such as headers; the first
                // valid line seeds all min and max values. A file with no valid line reaches end
                // of stream, where ReadLine returns null, and is rejected like a bad field.
                do
                {
                    line = sr.ReadLine();
                    if (line == null) return null;
                    line = line.Trim();
                    Regex trim = new Regex(@"\s{2,}");
                    line = trim.Replace(line, " ");
                    lineContent = line.Split(' ');
                } while (lineContent.Length < 3);
                // The seed line gives the bounds and the first point; a field that is not a
                // number rejects the file, as on any later line. Numbers have a decimal point
                // whatever the machine's locale.
                try
                {
                    this.minX = float.Parse(lineContent[0], CultureInfo.InvariantCulture);
                    this.maxX = minX;
                    this.minY = float.Parse(lineContent[1], CultureInfo.InvariantCulture);
                    this.maxY = minY;
                    this.minZ = float.Parse(lineContent[2], CultureInfo.InvariantCulture);
                    this.maxZ = minZ;
                }
                catch (FormatException)
                {
                    return null;
                }
                pList.Add(new Point(minX, minY, minZ));
                while ((line = sr.ReadLine()) != null)
                {
                    line = line.Trim();
                    Regex trim = new Regex(@"\s{2,}");
                    line = trim.Replace(line, " ");
                    lineContent = line.Split(' ');
                    if (lineContent.Length >= 3)
                    {
                        Point p;
                        try
                        {
                            // A line with a non-numeric field aborts the whole load and returns
                            // null after echoing the line and its fields.
                            p = new Point(float.Parse(lineContent[0], CultureInfo.InvariantCulture), float.Parse(lineContent[1], CultureInfo.InvariantCulture), float.Parse(lineContent[2], CultureInfo.InvariantCulture));
                        }
                        catch (FormatException)
                        {
                            Console.WriteLine(line);
                            for (int i = 0; i < lineContent.Length; i++)
                            {
                                Console.WriteLine(lineContent[i]);
                            }
                            return null;
                        }
                       
                        pList.Add(p);
                        if (p.x < minX)
                        {
                            minX = p.x;
                        }
                        else if (p.x > maxX)
                        {
                            maxX = p.x;
                        }
                        if (p.y < minY)
                        {
                            minY = p.y;
                        }
                        else if (p.y > maxY)
                        {
                            maxY = p.y;
                        }
                        if (p.z < minZ)
                        {
                            minZ = p.z;
                        }
                        else if (p.z > maxZ)
                        {
                            maxZ = p.z;
                        }
                    }

                }
            }
            this.rangeX = maxX - minX;
            this.rangeY = maxY - minY;
            this.rangeZ = maxZ - minZ;
            // Grid size is the truncated coordinate range, one cell per unit; a range below 1
            // gives one cell.
            int cellsX = Math.Max(1, (int)rangeX);
            int cellsY = Math.Max(1, (int)rangeY);
            // Scales offsets so the maximum maps to the last index. Example: rangeX 100, x offset
            // 100 gives 100 * 99 / 100 = 99, and so does rangeX 100.6; a range below 1 gives 0.
            float ratioX = (cellsX - 1f) / Math.Max(1f, rangeX);
            float ratioY = (cellsY - 1f) / Math.Max(1f, rangeY);

            var matrix = new Point[cellsY, cellsX];
            int col;
            int row;
            foreach (Point p in pList)
            {
                col = (int)Math.Round((p.x - minX) * ratioX);
                // matrix is row[inverted], col
                row = cellsY - 1 - (int)Math.Round((p.y - minY) * ratioY);
                if (matrix[row,col] != null)
                {
                    //add point as a linked list
                    matrix[row, col].counter++;
                    // get ending object of linked list
                    Point temp = matrix[row, col];
                    while (temp.next != null)
                    {
                        temp = temp.next;
                    }
                    // Later points in the same cell are appended to the tail, keeping file order.
                    temp.next = p;
                }
                else
                {
                    matrix[row, col] = p;
                }

            }
            pList.Clear();

            return matrix;
        }
    }
}
