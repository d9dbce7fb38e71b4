/*
 * Holds the stored readings as loaded once at construction; readings saved later appear only in a
 * new instance.
 */
using System.Collections.Generic;
using TonometrX.Models;
using TonometrX.Services;

namespace TonometrX.ViewModels
{
    public class MeasurementViewModel
    {
        public List<Storage> Storage { get; }

        public MeasurementViewModel()
        {
            Storage = new DBService().GetStorage();
        }
    }
}
