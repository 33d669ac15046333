namespace LanleTec
{
    /// <summary>A waybill layout (table bg) of one express company (yangshi): the page size, each field's left and top, and which fields print.</summary>
    public class bg
    {
        public string yangshi { get; set; }
        public string hdwidth { get; set; }
        public string hdheight { get; set; }
        public int f_namel { get; set; }
        public int f_youbianl { get; set; }
        public int f_addressl { get; set; }
        public int f_comcityl { get; set; }
        public int f_phonel { get; set; }
        public int f_movephonel { get; set; }
        public int f_companyl { get; set; }
        public int s_namel { get; set; }
        public int s_youbianl { get; set; }
        public int s_addressl { get; set; }
        public int s_comcityl { get; set; }
        public int s_phonel { get; set; }
        public int s_movephonel { get; set; }
        public int s_companyl { get; set; }
        public int f_namet { get; set; }
        public int f_youbiant { get; set; }
        public int f_addresst { get; set; }
        public int f_comcityt { get; set; }
        public int f_phonet { get; set; }
        public int f_movephonet { get; set; }
        public int f_companyt { get; set; }
        public int s_namet { get; set; }
        public int s_youbiant { get; set; }
        public int s_addresst { get; set; }
        public int s_comcityt { get; set; }
        public int s_phonet { get; set; }
        public int s_movephonet { get; set; }
        public int s_companyt { get; set; }
        public int f_address { get; set; }
        public int f_tel { get; set; }
        public int f_zip { get; set; }
        public int f_name { get; set; }
        public int s_address { get; set; }
        public int s_tel { get; set; }
        public int s_zip { get; set; }
        public int s_name { get; set; }
        public int s_phone { get; set; }
    }
}
