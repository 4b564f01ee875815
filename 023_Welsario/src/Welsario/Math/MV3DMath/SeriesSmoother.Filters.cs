/// <summary>
/// The Y2 variant of the per-plane filters (see PlaneFilters).
/// </summary>
partial class SeriesSmoother
{
    public unsafe static void MultiScale(image img, float* core, int id, int coresize)
    {
        PlaneFilters.MultiScale(img, 2, core, id, coresize, Smooth, Restore);
    }

    public unsafe static void Diffusion(image img, int iterations, float K)
    {
        PlaneFilters.Diffusion(img, 2, iterations, K, DiffusionIteration);
    }
}
