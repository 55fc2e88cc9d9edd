using System;
using System.Collections.Generic;
using System.Text;
using PdfObjects;

namespace Codes {
    /// <summary>
    /// A PDF name. The static constructor in ObteNor.ImageToPDF.cs assigns the fields below from
    /// the string table; the readable fields get their name where they are declared.
    /// </summary>
    internal partial class SymbolCode {
        /// <summary>
        /// Keys come from GetKey, which leaves the name unchanged. Lookups therefore use the
        /// default ordinal string comparison and are case-sensitive.
        /// </summary>
        public static Dictionary<string, SymbolCode> ValuesByName;
        /// <summary>
        /// Static field initializers run before the static constructor body. These named fields
        /// therefore already exist when the static constructor assigns the rest. The fields are
        /// public and not readonly, so any code can replace them.
        /// </summary>
        public static SymbolCode B = new SymbolCode("B");
        public static SymbolCode Bookmarks = new SymbolCode("Bookmarks");
        public static SymbolCode CompressStreams = new SymbolCode("CompressStreams");
        public static SymbolCode D = new SymbolCode("D");
        public static SymbolCode EmbedFonts = new SymbolCode("EmbedFonts");
        public static SymbolCode Enabled = new SymbolCode("Enabled");
        public static SymbolCode Font = new SymbolCode("Font");
        public static SymbolCode Grayscale = new SymbolCode("Grayscale");
        public static SymbolCode I = new SymbolCode("I");
        public static SymbolCode Kind = new SymbolCode("Kind");
        public static SymbolCode Margin = new SymbolCode("Margin");
        public static SymbolCode Order = new SymbolCode("Order");
        public static SymbolCode Orientation = new SymbolCode("Orientation");
        public static SymbolCode S = new SymbolCode("S");
        public static SymbolCode Scale = new SymbolCode("Scale");
        public static SymbolCode StandardFontA = new SymbolCode("StandardFontA");
        public static SymbolCode StandardFontB = new SymbolCode("StandardFontB");
        public static SymbolCode U = new SymbolCode("U");
        public static SymbolCode Visible = new SymbolCode("Visible");
        public static SymbolCode W = new SymbolCode("W");
        public static SymbolCode Watermark = new SymbolCode("Watermark");
        /// <summary>
        /// These fields stay null until the static constructor assigns them.
        /// </summary>
        public static SymbolCode A1tyAuf6YOL, A54y7XXuFOZ, A5Qy7nhrwhp, A5Xy1MCl0Ce, ABfyxz6IdYa, AOlyoEsCL4e, AURyTLAHoTM, AVJyDwkQWq4;
        public static SymbolCode AgVyuCPodaL, AqwyAHuq4Gk, ArBy0mdPUP6, AtUyu56u58M, AuQyH64X4D0, Av1yuncJpDv, B02yTiByQjd, BAKyBpxefcH;
        public static SymbolCode BBByo5cOIDY, BZwyBJs1LbB, BbXy1qBtSWV, BfUyBVBRo08, BlUy7kYqSrF, BqUyt6ybFMB, Buwy0JC9Jfu, BwEyuFAjtOc;
        public static SymbolCode C3ayTtGPoaj, CAcyuLXNo3S, CCNy0BwoSsk, CDLytB2ESiV, CGSyByZtWCx, CGuyuDMyGAk, CHOyTAFuT4o, CRkyxTgyi62;
        public static SymbolCode CTIy1vOb5k8, CUuyxMvDZht, CW5yDsmMhY7, ChdyBq1Tosb, Ck1ytH8M2Is, ClmyuHEWwPc, CmSy0F0YvQ8, Cndy7INKoMR;
        public static SymbolCode CqcyAPSiEOY, Cr7yuE4ZQ5u, CrYy1cdWg6n, CsbyBrn8HPK, CskyTOxd8pK, Cxiy78tlgWg, D1ZyucmoaDs, D5PyoNVxytQ;
        public static SymbolCode DM8ytKbRxWM, DWry7peBlh2, DZhyHyd7RLy, DhTyo6SDJVn, DlbytTHABgK, DwPyDuBJJj1, E0ryo0ZR03q, E7AyBvecF9v;
        public static SymbolCode E7xytod5Rj2, EIryu2EFamA, ELayTr8b8Q8, EMNyHM41QPB, EV9yTmuxIy2, EYGytdTugWZ, EaeyBm56EZw, Ef6yupik0Ce;
        public static SymbolCode EhXy21D9PxS, EjRyu38UsWp, EkryBW9JB1B, Em4y1mMxd6v, En2y0M5mHnh, EnjyHPSFogy, Erpy0VGXtux, EvvyDgn5cNW;
        public static SymbolCode Ex8ytmK22A3, ExFytIZQZhF, F0yytj00JvL, FAJyBNS9h1r, FDuyHCtTqWr, FKRyAhXAYiP, FKly19RoYrk, FKsyTwlfHdR;
        public static SymbolCode FOXyH9nHFSB, FUTytLtHp18, FUlyurJAgE7, FWkyT9KCBTy, FZwyD5Q30V6, FeTyt8sXPqC, Ff4yT5YrNpF, FgcyAU6KDYJ;
        public static SymbolCode FubytrogJlS, FwFy1wSwy5O, Fx2yBE7ggBG, G5myxZu9rV0, G8cyuzCOYdV, GAfy1VNMjb0, GBmytlD5Apq, GDsy1fT7igB;
        public static SymbolCode GEdyB0hNE8k, GJHy7s1BLwS, GSayANvj4yX, GYWyAxKbbQP, GblyHZCWjvE, GdUyADK6Rap, GeDyuj7r5n7, GfOyoB7vutK;
        public static SymbolCode GfZyxYuA9cB, GstyxtYUIJk, Gsuy1tpVINn, GtJy07SG5l9, GtUyDQEvSrC, GxHy0jEGl33, H2dyH0wtavC, HGZyoISqE7j;
        public static SymbolCode HH4y1YxtkeL, HOGy0dckNL8, HPByo3pIrhh, HTMyBlTDH9y, HbGy7J0DjG1, Hcoy1DsCL13, HyIyTMueGi0, I8jyxhCx9aL;
        public static SymbolCode IBoyKIIGd4T, IEmy2p80ZhH, IG4yAKyV5J2, IN9y77scmom, IQRyoOZvkti, ISAyBxKxko9, IT7yuKvyog2, ITVyTlIsLxR;
        public static SymbolCode ITcyxeDnPvh, IbhyHtaa5Um, IgYyxVndrC6, Ikty0tTS0Go, Iqby7lA9rQM, IskyAIMqasF, J0qy2xb9knv, J4dy7FnoOYb;
        public static SymbolCode J74yoYqJ8xy, J7Vy1Fv9pip, J8ryDrap0kY, J8wy7Pbk9XD, JAWyHrTRml7, JDSytbAPcLL, JP3yu6TuYwy, JXQyovcMu5A;
        public static SymbolCode JZayDoGjhsP, JaQytYgEcLB, JeMy2nUJxgL, JhDyBzABOxV, JtuyBSxb13O, JwTyBIc1VRr, JylyB56HAaO, K3Iy1EgYRI5;
        public static SymbolCode K4MyB1BvqIh, K5SyTJ9S873, KARyt3S3kej, KAtyuw8YGv2, KNqyHFZWQub, KODyxmiIbeZ, KYNyoQbpGu0, Kh7yAy5IaQe;
        public static SymbolCode Ki6y1OYW9YN, KiIyALeOybC, Kkyyx6t56Fk, Ko6yBfmv2D7, KtWy1Qkn3TW, KtcyTKxbFal, Kydy0iQ1Wrd, L1sytpKibK5;
        public static SymbolCode L4KyofiPmAA, LAMy1IJy1hQ, LBXyBY4KhZX, LCDy7YvS0F1, LHnyt7hKrlu, LMly02TfW8t, LQhytRdSakh, LRQyDbl3UvF;
        public static SymbolCode Lh6yHA0th3y, LhuyHcRbBWI, LkOyxDIwIph, LmRy0uvxNdR, Lp8yAjdcTII, LtWyTS6FcOu, Lv5yow0Vng8, LxryTFmbg2Q;
        public static SymbolCode M14y74lxus1, M3KyHaiqxmM, M7ayDRypi4O, MBDyTeqs421, MEKyTN8QqLa, MMtyBuGOopj, MbXyHvR88Mm, MeQyDOnV6Zi;
        public static SymbolCode Mlxy087tU4W, MnIyD95regp, Mpxy7iUdOeO, MrZyuyGnSDt, Mt0yTxgwJ3F, N1KyDAcTeSG, N1Zy70l7Ucv, N2DyoP1CoAo;
        public static SymbolCode NIAyTp4aSNo, NOTyBccdfht, NPfyoVsJDZj, NPgyAg9Enrw, NSfy7CbBGXt, NTMy0vI14dN, NWhy0W1E3rd, NcyytZ9VYwK;
        public static SymbolCode Njly2DBc2t0, NtZyu7W3yMn, NwAyt9PwWuv, Nx7y12m2Jk5, O1Ly7HxIrpf, O5yy7BQh66P, O7IyT6nGLUW, OCAytS2eo44;
        public static SymbolCode OHLyTbFwQPD, OJGy7opsuWO, OMUy7G2P3uo, OPay0K69jZR, ORHy7tsR4dI, OXJyA7u1iiS, ObeyBj3UDQi, OfKyoDfUvye;
        public static SymbolCode OfZyu44EuAf, OoXy1AxMkHM, OpMytnVPiQo, OwTy1xAd46m, P1Ey2Bc4SNa, P1sytzJ1tW5, P5tyokFrfFG, P61y259JY0m;
        public static SymbolCode P6ty7asGavr, PAaytV0stVC, PGtyHzVjMHV, PMhyHnyTnKT, PNRy0UKXVM8, POtyoc6ryvK, PQ8y7R5qmvg, PRqyAmZgt3M;
        public static SymbolCode PSxy1ZGkAcK, PToy1i9ahTd, PU2y7ccBlhY, PWEyT8xupeU, PZhyoJ5ZcIA, PaRy1L1C7dO, Phky1ylPH3R, Pk8y0liAROl;
        public static SymbolCode PpryBA9Z8RG, Ptty1oLg4R1, PyUytwTL30m, Q0RyxFPiv5G, Q22yDNMbsXj, QD0y2UoRvF9, QFqyTCo60sm, QLSyTDMtyAB;
        public static SymbolCode QPgyxuKgbxa, QSayxiqX0WC, QV2yKydW5lM, QXtyuVZSZ15, Qb0yAVur7we, Qb3yAi9IEYw, QiKy0X4RoM4, QrIyDMEQ2BF;
        public static SymbolCode QrhyulQZWT0, QwbyB6pFs8P, R0RyBsbRmRE, R4OyossEdJ1, RJJyKN715iK, RKZy0xbyLc5, ROyyuRCjIyo, RU8yAnciPWJ;
        public static SymbolCode RWAyuMRWgWP, RZZyT0FEEjB, RcAyTkbiLSw, RcYy0fu9gic, Rg8yBODFCsp, Rqhy7QXHhQc, RvuyDcX5HkD, RwPyD23019G;
        public static SymbolCode RxUy14vDbSO, S7HyuXvT3Vw, S9LytgNTHcG, SAOyAG6x5kZ, SARyDndstcK, SD4yHNo0sGS, SECyx4jkjhf, SHwyHqRvkxu;
        public static SymbolCode SJJy2gTxrRS, SJqy0HekJ2E, SP7yuhxGJGy, SVDyTgg88jH, SW8yo9Jjd0K, SXiyxcAY21d, SXoyorfCbGE, SbUyHkTh05o;
        public static SymbolCode SeFyDD8Qj9V, SmayDyVYyki, SrgyoZx34F5, T37y7S0jUc3, T4GyoAZsrtf, T7Xy0zmTkNX, TFcyoe3j8lm, TIeyHo1LJA8;
        public static SymbolCode TKOy2qMbjCL, TPPyuUraQdN, TWHyxC6VcFL, TYCy7WQR1gX, TZxy7hgDuBj, TiryDdTJqei, TivyxKjnX71, Tj9yHQFX6oh;
        public static SymbolCode Tk9yD1LKM5t, TsEyAem3gsM, TwFy7wwaEAF, TxwyuZAsON4, U7RytODiSM4, UPrytA5F8hq, UW9y0EXVscL, UZLyottLQdS;
        public static SymbolCode UcByoRCqdia, UeUyoLasweW, UeyyuSLgOnO, UgAyHg1CjiJ, Uh2y7rWOgmm, UiLytXliLFx, UjgytF7sFYC, UkTyoda1Cfc;
        public static SymbolCode UoVyxrDyPVn, UqUyDjyaArx, UsQy0D8XOtQ, UuKyxyKfRBb, UvXy1HfwGHs, Ux0y1jL3nVK, UxsyB9teDf6, UycyBgGnQxD;
        public static SymbolCode V0CyBawYyD7, V9ZyA0vjPcD, VBnyHhMPpXT, VC6y7OUEbac, VLdyDkYRTfG, VNRyoaOJcaf, VTKytvgLZ2P, VTYy15N7W3U;
        public static SymbolCode VVIyoitE1qa, VXbyAkb1J78, VYvyHJs48wy, VbOy7NaSSs1, VeGyH4BjGyH, Vm0yBRUsQt3, VpyyuoxWf28, VtMyAf3UkFo;
        public static SymbolCode VvpyAwWmyau, Vw4yBwJPR8L, Vx1yHePkfCL, W3pyTU7kr8Z, WAnyH2kjgSO, WC3yBQieHVW, WK1yTyGpWEy, WMJy0AdWA62;
        public static SymbolCode WSGyTGOpqZJ, WTfyoF1V76t, WU7yHighn21, WWJyAZbGe6k, WWry11TUsrs, Wc1y0r1Kb9d, WjlyxlIjFBa, Wo2yTRmp01V;
        public static SymbolCode WrpyD4jcY1t, WvXyuBN4WLN, X1Gy73EBChZ, X1cyBbqSUGq, XFmyDBWNjO5, XHwy012rj1B, XXdy7TIEQja, XaHy0Ly7jav;
        public static SymbolCode XbuyA1pMXXI, XgxyubfR5HY, XvmytUPQikZ, YUjyBTDqkvE, YeCyTQT30LQ, Yk0yxxSNEiw, Yo1yxbiHFKq, YpAyB3MDaeP;
        public static SymbolCode YpHyuuIyC89, YrEy7eefjGN, Yv6yopI28MQ, YvXyT1HIVnT, a46yuv2pCwT, a5IyugKYHka, aBWyDKnRamM, aCsyDV3ReCq;
        public static SymbolCode aGIyBGCobDx, aHgyxNB9dPT, aIMy7uE0oRT, aLNyHmxHJct, aNWy0gnpkWv, aQ1yukJAjWJ, aQaytMA8xTv, aRtyAlLZwXY;
        public static SymbolCode aVayBHJ9gxw, aXCyx5UCHCg, aXvyDWaV0ON, aYYyo75Xp1m, aZZy79mVtcV, abry1JGvkbQ, adCyAbtOXPw, adFyt5GV0R9;
        public static SymbolCode am4y1kidZcG, amAyozfekj4, aplyuIAQg7n, au5yuQoQKTp, av1y0QkAm2V, avJyDH5sWDv, awZyBBuGOmW, c5iytuLWxE3;
        public static SymbolCode c7syAvVFMfl, c8TyumEIn2Y, cAfyxB9SFS6, cBRyxA43CSr, cBlyuTQpReQ, cE0yoXHIOgq, cEOyTaVsFox, cGqyBCnwuyp;
        public static SymbolCode cQhyxWIrsMi, cVeyTEkXDWg, cePyxw3sigk, cpDyAWeAyD0, cr7yu9owDkw, cwfy1zuDiCf, d6EyxJauf6E, d6Oy2XWGvy8;
        public static SymbolCode d9WyAavoNaT, dA2y05I3NOf, dASyxn0vCUZ, dDByHj9diad, dETy7yjGWIU, dLKy0wi2SuL, dNmy1PfETJA, dUcyuebjXNh;
        public static SymbolCode dfNyDYuMhkF, dj8y0pjepRm, dkkyDZIuCjp, dnWy7xqYYE5, doaytfY52uc, dody7zDhcWo, dtNyts7PN2q, e9rytkKKkw8;
        public static SymbolCode eCqyTYWgDSq, eGHyojqrqti, eHDyAdW0PMZ, eTDyTP30TeY, eVQyHbBtoIp, eVZy7U3sWHA, eYny0SlkdlC, eYtyDU6O9KN;
        public static SymbolCode eYvyAqKiQd5, ealyBoriDlC, ebjy1pmoQ62, eh9y7Eg09RM, ei9yAJ9PNk6, ekHyuJvMAQc, evqy0Z6nrSL, f1Byx9ksBsY;
        public static SymbolCode f1Yy0PXFKte, f1lytyTS3wA, f4Uyttiqiv7, f5jyDLCQt4R, fAty1bCpOBQ, fCxyBeJfYPo, fDUyTsE47nv, fFtyx0WEjoA;
        public static SymbolCode fGlyHBJAd9G, fHKy0yvUpup, fJ2yH5op4fU, fP4yBZ7MSO3, fQQyBFBPPxp, fZXy2ts7mT9, fbUyDefZdZR, fcLy1a1h1s9;
        public static SymbolCode fdsyDtti6ed, ff5y7ZgWGSD, fi5y1XJgBGK, fmky2K4N44Y, fndyonFsGgP, fwWy7V1yZOc, g4MyBX5d67Z, g86yo4DH85a;
        public static SymbolCode gCXytPlC3Oh, gHSyt40DMhh, gJxyxUEbO8d, gNFy0N4tCoq, gSTyHGUpet0, gWTyAchRDVX, gdSy04VDkUO, ghHyt2C26rj;
        public static SymbolCode glUyB2SjPWE, gqIyoWFO5MJ, gtYyxHxQ8qQ, gwZyDvxcRr4, h3ayBkEu3Vb, hAqyoHG4ivG, hETyu83pYLu, hReyDIFGHEi;
        public static SymbolCode hZvyTfMvAmN, heoy0sxrJut, hguyHTRgYbd, hjSyAMg4rSv, hlcyDXtATKe, hs2y13pU9x1, hu7yt0tjeh4, hyXyHUlB8uQ;
        public static SymbolCode i2RyA3Dfbhf, iCOyHSoRROw, iIeyHu9uepF, iK1yDCENcqU, iN7yt1v8ER9, iNhyAXigsKq, iOWy2vyfBh8, iRWyBM8uFtP;
        public static SymbolCode iYKytQXX6rj, iYUy1sPbFEl, idVyDlpx1vS, ioFyuPugTj5, iyQy1hxlj4d, j7tyD8pMM3E, jAuyBKDOIJp, jESyxO386iA;
        public static SymbolCode jH7y0GApHcL, jKKyu1TlI1S, jOQyBn1fgu9, jWBy71Ygh7Z, jXvyTZelEsk, jYcyoKiTMd7, jbAy1l9vMmH, jbLyoyR9AnF;
        public static SymbolCode jbcyxqECUKN, jf3y1N0yJT9, jfHyoTRiiVF, jlhyA60Q84j, jloy1S0MbBr, jqyyHxZU1An, jsIy0OaUfG7, jwNy2sQmFcv;
        public static SymbolCode k3ryuWym0lD, k45y09kNcja, k69yDibokjn, kF8y1TgxPY0, kHKyBDe3JBj, kNgyT4fUPZy, kPdyTnK4QHn, kRMyDP7VXCB;
        public static SymbolCode kYVy7bwvRyf, kZlyDJHsXL2, kj5yD3jNQkf, kpnyua4uhQq, kqCyTIaUlFt, kuMyoUZWi2D, kwpy0osL47p, l1Yy1dBaXqk;
        public static SymbolCode l1xy0noTYmg, lE8yBtRsvd0, lJByD7pVmVa, lLqyAAVtcUY, lSpy06kMcAV, lWEyHVLgXoy, lWUyDSfleRO, lX9yxPYQhbM;
        public static SymbolCode lb7yACXcpLl, lbryxGSfbT0, loNyTTs2n2n, lsTyutvIf9h, lxnyTqZuq6D, m1Oy7jx6084, m4XyA29Ftjv, m7Wyxa9Cq2Q;
        public static SymbolCode mBiyTHPmuYB, mECyHRa6mMQ, mEoyHOdYomc, mGpyxsfA7Hf, mSOyDzeMkvS, mSSy7dI6T9E, mWJy29XL108, mc9yB88L4We;
        public static SymbolCode mkXy1K70uNI, mp0y1CW0upb, msiy0YN2JTd, mtHyTXrHo56, n1myAFnhDCk, n3gy0Iqqpxi, nLAytNO0gII, nMvyHlup3D1;
        public static SymbolCode nNCyHLALD5O, nP5yuijABqb, nPmy002ePQU, nR8yDhGasI5, nRTyHficCCQ, nS2yDTJqYh1, nUDyT7Ulfl8, nVWy1rSEyiO;
        public static SymbolCode nZMy7A95lZv, ng1y72Wk0CA, nlRyTzaLnIh, nnnyBPFTOhv, noyyBhR4Rlt, np1yxIQ3tW5, nqVyxvKfnlr, nvCyu0IcO94;
        public static SymbolCode o7Hy2b9LPNE, oC3y0q21uQw, oGFy7KiDP6Z, oKUyuNgnG4U, oUwyA8XM8ew, oVEyABA0Sv0, odEytEYtRsF, ohayTByZrmt;
        public static SymbolCode omyyAt7qB6S, owZy0CDDEAn, oymyomMIMC9, p0cy1n40mDn, p7Qy2TFK1ZE, pBryDpNwK2y, pTSy0aLjtK6, pTkyA5pN9Ol;
        public static SymbolCode pYRyxgRb3iF, pYbyHIdxJgo, pZmyxjmYpst, pisyHdHiPFS, pn4y0biuykq, pnQy1WZmWRA, pnRy10LHnL7, prsy7q9WMrw;
        public static SymbolCode ptMyo11RmIf, ptey2wbrC8L, q3LyuYXgqcE, q5ryx3gIigS, qCjyTvdeHS0, qDryoxcZZn1, qFXyA9fdG7U, qKoyobBKbOn;
        public static SymbolCode qQLy1RHqEDg, qRNyuOOETAE, qYjyDEUSuGq, qfPy7Ltj486, qhby75gFN5C, qiayAsWrJm3, qm3y2HPXBxU, qnZy2afvxb0;
        public static SymbolCode r6JytWcDlIK, rB9yDqU5v79, rBvyx15tUN6, rCqyxEGrkJt, rMMythJ2hP3, rQoyxQRRkFf, rXdyBi1Vh5m, rXxyTcHlZSe;
        public static SymbolCode ragyHYpVPUh, rfwy1GRcwV8, s9IyHDSZlKU, sAFytDJE50x, sBSyK3dtXkG, sIbyHXv9QmA, sTkyoSAUDO2, sV9yTuZyqi9;
        public static SymbolCode sWky0htLJpb, sXbyAYgyEvk, tIJyuxI7JbT, tKcyTWGLpTm, tTgyDaT6eEm, tWDyHwfOZbt, tX7yH7FeVpV, tYMyxdTqSyg;
        public static SymbolCode teQyB7lwmDH, toLyASqvIMX, tqEyThaf3ER, trfyx70LxfI, tv9ytqRWKSc, uIfytCHuCZr, uKoyHsEkfXt, uNqy1UIJxOh;
        public static SymbolCode uVXyATuyty8, uX4y1gqp4Ur, uaTyTdqKgqC, ufuytcl8Oqs, v01yxpK25Mc, v0hyoh9JPKI, v1jy0eN0UEE, vNtyHEemnYc;
        public static SymbolCode vPPyDxCECHH, vRXyx2LOnRg, vawy76Jh0ZH, veiy2WgiUvP, vfiyT2Bhqi4, vgZyti8XYYy, vomyuA1tSyf, vrcyusxqWYo;
        public static SymbolCode vxDy0cWvjUM, w19yufn96pA, w2SyDG89fNv, w5Qy7fJv2EO, w6VyA4KliTd, w9qy164q4Br, wBPyHKc9RlC, wD8yHpTk0N3;
        public static SymbolCode wEZyxSY70XW, wGBy0kxr0XK, wHwyAzAeiEO, wKryH8E0gM8, wLUyoobjymk, wPIyDF9720b, wPKy0RmGeu4, wSEyolFIbQZ;
        public static SymbolCode wSny7vIVY4s, wVBy2zoWNGh, waiytJ98tJl, wiIyo8LqklP, wjqyteSDjCu, wsiy1BuXvsk, x13y7DrpDY0, x6UyTowoS0v;
        public static SymbolCode x7byApKsbiy, xA5yBUMKZnh, xAeyoCnZFUd, xAmy18i3SHW, xAwyAOPn8Mb, xC5yta75A4B, xCIy2JgXpgb, xDCyAEf2DEc;
        public static SymbolCode xF7yoq5VOq3, xHuyHWSMOyx, xKkyArKmrgl, xTMy17W7Tdx, xXXyxXLDK0E, xYYyogmKBw7, xdEyoGghxKx, xeuy7mJaJvH;
        public static SymbolCode xhOyARDrD7O, ximyDf8rErK, xlpyAQ3fnDX, xoXyTV9aGwy, xq1yx8iY4iW, xrfytxHBelh, xxCyB466TID, y1Syuqa46VO;
        public static SymbolCode y4FyDmkpLq2, y6jyT38nuIZ, yAlyxfV4Sw9, yJUyudGZtaB, yTVyBdvkEBV, ybCyo2fXBU2, ybfyxkQd0ro, yg7youyUbsY;
        public static SymbolCode ygcyH1KdjnE, yn5y0T36uD3, yq7yxLN9ekc, ysgy03RjXuQ, yuLy1udxYXB, yxgyAoon9F6, z1My7glLQBX, z4DyD0ZLMRt;
        public static SymbolCode z5fyH3Ajuhq, zAly7MVKm1d, zC6yBL7ojhh, zGJyHHZn1KQ, zQXyuGFyW02, zV9y20JXUXJ, zXqy1e2gcn4, zb2ytGidPGE;
        public static SymbolCode zgSyxovY502, zhGyTjghJmS, zm2yD6iggNG, zoZyoMUlFw3, zotyxRlt3Gp;

        private readonly string name;

        /// <summary>
        /// The name must not be null. GetHashCode and GetBytes throw on a null name, while Equals
        /// would treat two null names as equal.
        /// </summary>
        public SymbolCode(string name) {
            this.name = name;
        }

        /// <summary>The key under which ValuesByName keeps a symbol: its name as it is.</summary>
        public static string GetKey(string name) {
            return name;
        }

        /// <summary>
        /// Ordinal order compares UTF-16 code units, so "Z" (0x5A) sorts before "a" (0x61). This
        /// matches Equals, which is also ordinal. A null other throws.
        /// </summary>
        public int CompareTo(SymbolCode other) {
            return string.CompareOrdinal(name, other.name);
        }

        /// <summary>The name as PDF writes it: a solidus, then the name with every byte outside
        /// the regular characters written as #xx.</summary>
        public override byte[] GetBytes() {
            // For example, "Font" becomes "/Font", "A B" becomes "/A#20B" and "a#b" becomes
            // "/a#23b". An empty name gives "/" alone.
            StringBuilder text = new StringBuilder("/");
            foreach (byte b in Encoding.UTF8.GetBytes(name)) {
                // Space and control bytes fall below 0x21. Every byte of a non-ASCII character is
                // above 0x7E, so "é" (UTF-8 C3 A9) becomes "#C3#A9". '#' itself is escaped so a
                // reader never takes a literal '#' for the start of an escape.
                if (b < 0x21 || b > 0x7e || "#()<>[]{}/%".IndexOf((char)b) >= 0) {
                    // X2 gives two upper-case hex digits, so the 0x20 byte is written as "#20".
                    text.Append('#').Append(b.ToString("X2"));
                } else {
                    text.Append((char)b);
                }
            }
            // Every character appended is in 0x21..0x7E, so the ASCII encoding loses nothing.
            return Encoding.ASCII.GetBytes(text.ToString());
        }

        /// <summary>
        /// Equality is by name only, with an ordinal string comparison. Any SymbolCode, subclass
        /// included, with the same name is equal.
        /// </summary>
        public override bool Equals(object obj) {
            SymbolCode other = obj as SymbolCode;
            return other != null && other.name == name;
        }

        public override int GetHashCode() {
            // The hash comes from the same name that Equals compares, so equal symbols hash alike
            // as dictionary keys.
            return name.GetHashCode();
        }

        public override string ToString() {
            // Returns the bare name, without the solidus or #xx escapes that GetBytes writes.
            return name;
        }
    }
}
